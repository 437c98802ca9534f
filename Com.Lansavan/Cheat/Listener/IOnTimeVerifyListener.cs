/*
 * Binds a Java callback interface with one method so managed code can implement it or call a Java
 * implementation. The attribute ties the Java type name to the invoker class that wraps Java-side
 * objects.
 */
using Com.Lansavan.Cheat.Consts;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Listener {
	/// <summary>
	/// Generated from 'com/lansavan/cheat/listener/OnTimeVerifyListener.java', Java package 'com/lansavan/cheat/listener'.
	/// <para>Original class declaration: public interface OnTimeVerifyListener</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/lansavan/cheat/listener/OnTimeVerifyListener", "", "Com.Lansavan.Cheat.Listener.IOnTimeVerifyListenerInvoker")]
	public interface IOnTimeVerifyListener : IJavaObject {

		#region "java method declarations"

		/// <summary>
		/// The JNI signature takes one TimeStatus object and returns void. It must stay in step
		/// with the Java declaration for the handler lookup to resolve.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onVerify", "(Lcom/lansavan/cheat/consts/TimeStatus;)V", "GetOnVerify_Lcom_lansavan_cheat_consts_TimeStatus_Handler:Com.Lansavan.Cheat.Listener.IOnTimeVerifyListenerInvoker, LansaVan.Android")]
		void OnVerify (TimeStatus p0);

		#endregion

	}
}
