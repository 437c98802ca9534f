using Android.Runtime;

namespace Com.Lansavan.Core.Network {

	/// <summary>
	/// Generated from 'com/lansavan/core/network/OnRequestSend.java', Java package 'com/lansavan/core/network'.
	/// <para>Original class declaration: public interface OnRequestSend</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/lansavan/core/network/OnRequestSend", "", "Com.Lansavan.Core.Network.IOnRequestSendInvoker")]
	public interface IOnRequestSend : IJavaObject {

		#region "java method declarations"

		/// <summary>
		/// The Java method name here is "OnSend" with a capital O, and it must stay that way to
		/// match the registered Java member. The Response type comes from the
		/// com/lansavan/core/network package.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("OnSend", "(Lcom/lansavan/core/network/Response;)V", "GetOnSend_Lcom_lansavan_core_network_Response_Handler:Com.Lansavan.Core.Network.IOnRequestSendInvoker, LansaVan.Android")]
		void OnSend (Response p0);

		#endregion

	}
}
