/*
 * Lets .NET code call a Java object that implements OnRequestSend, and lets Java call OnSend on a
 * .NET implementation through n_OnSend. The constructor checks the handle's class, then keeps a
 * global reference to the object's class that Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Network {

	[global::Android.Runtime.Register ("com/lansavan/core/network/OnRequestSend", DoNotGenerateAcw=true)]
	internal class IOnRequestSendInvoker : Java.Lang.Object, IOnRequestSend {
		/// <summary>
		/// Resolved once per process and used only by Validate to check handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/lansavan/core/network/OnRequestSend");
		IntPtr class_ref;

		public static IOnRequestSend GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnRequestSend> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the interface before the base
			// constructor takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lansavan.core.network.OnRequestSend"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference and zeroes it, so a repeated Dispose does not
			// delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnRequestSendInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A global reference keeps the class usable beyond this JNI call; the local one is
			// deleted right after.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnRequestSendInvoker); }
		}

		static Delegate cb_OnSend_Lcom_lansavan_core_network_Response_;
		static Delegate GetOnSend_Lcom_lansavan_core_network_Response_Handler ()
		{
			// The delegate is created once and kept in a static field so it is not collected while
			// Java can still call it.
			if (cb_OnSend_Lcom_lansavan_core_network_Response_ == null)
				cb_OnSend_Lcom_lansavan_core_network_Response_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSend_Lcom_lansavan_core_network_Response_);
			return cb_OnSend_Lcom_lansavan_core_network_Response_;
		}

		static void n_OnSend_Lcom_lansavan_core_network_Response_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because Java still owns both references passed into this native call.
			IOnRequestSend __this = global::Java.Lang.Object.GetObject<IOnRequestSend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Lansavan.Core.Network.Response p0 = global::Java.Lang.Object.GetObject<Com.Lansavan.Core.Network.Response> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSend (p0);
		}

		IntPtr id_OnSend_Lcom_lansavan_core_network_Response_;
		public void OnSend (Com.Lansavan.Core.Network.Response p0)
		{
			// Looked up on the object's own class, held in class_ref, and cached per invoker
			// instance.
			if (id_OnSend_Lcom_lansavan_core_network_Response_ == IntPtr.Zero)
				id_OnSend_Lcom_lansavan_core_network_Response_ = JNIEnv.GetMethodID (class_ref, "OnSend", "(Lcom/lansavan/core/network/Response;)V");
			JNIEnv.CallVoidMethod (Handle, id_OnSend_Lcom_lansavan_core_network_Response_, new JValue (p0));
		}

	}
}
