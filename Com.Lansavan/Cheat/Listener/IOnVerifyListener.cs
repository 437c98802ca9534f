/*
 * Binds a second single-method Java callback interface. It mirrors the time listener's shape but
 * passes a VerifyStatus instead. Both listeners register a Java method named onVerify.
 */
using Com.Lansavan.Cheat.Consts;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Listener {
	/// <summary>
	/// Generated from 'com/lansavan/cheat/listener/OnVerifyListener.java', Java package 'com/lansavan/cheat/listener'.
	/// <para>Original class declaration: public interface OnVerifyListener</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/lansavan/cheat/listener/OnVerifyListener", "", "Com.Lansavan.Cheat.Listener.IOnVerifyListenerInvoker")]
	public interface IOnVerifyListener : IJavaObject {

		#region "java method declarations"

		/// <summary>
		/// Because the Java name matches the time listener's, the JNI signature's parameter type is
		/// what tells the two apart.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onVerify", "(Lcom/lansavan/cheat/consts/VerifyStatus;)V", "GetOnVerify_Lcom_lansavan_cheat_consts_VerifyStatus_Handler:Com.Lansavan.Cheat.Listener.IOnVerifyListenerInvoker, LansaVan.Android")]
		void OnVerify (VerifyStatus p0);

		#endregion

	}
}
