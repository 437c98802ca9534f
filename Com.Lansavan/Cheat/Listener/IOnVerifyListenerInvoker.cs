/*
 * Wraps a Java object implementing the onVerify(VerifyStatus) listener for calls from .NET, and
 * dispatches Java-side onVerify calls to .NET implementations. Construction validates the handle
 * and keeps the object's concrete class as a global reference, which Dispose deletes. OnVerify
 * resolves its method ID against that class on first use. The static callback turns the JNI
 * this-pointer and status handle back into managed objects before calling OnVerify.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Listener
{
    [Register("com/lansavan/cheat/listener/OnVerifyListener", DoNotGenerateAcw=true)]
	internal class IOnVerifyListenerInvoker : global::Java.Lang.Object, IOnVerifyListener {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/lansavan/cheat/listener/OnVerifyListener");

		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnVerifyListenerInvoker); }
		}

		public static IOnVerifyListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnVerifyListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object is not an instance of the listener interface, naming
			// the actual Java class in the InvalidCastException.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.lansavan.cheat.listener.OnVerifyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnVerifyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The class handle from GetObjectClass is only a local reference, so a global copy is
			// kept for the object's lifetime and the local one is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_;
#pragma warning disable 0169
		static Delegate GetOnVerify_Lcom_lansavan_cheat_consts_VerifyStatus_Handler ()
		{
			// Built once and reused; the Action signature (env, this, status) must match the
			// parameters of n_OnVerify.
			if (cb_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_ == null)
				cb_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnVerify_Lcom_lansavan_cheat_consts_VerifyStatus_);
			return cb_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_;
		}

		static void n_OnVerify_Lcom_lansavan_cheat_consts_VerifyStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the JNI handles belong to the calling frame, so
			// neither wrapper takes ownership of them.
			IOnVerifyListener __this = global::Java.Lang.Object.GetObject<IOnVerifyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lansavan.Cheat.Consts.VerifyStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVerify (p0);
		}
#pragma warning restore 0169

		IntPtr id_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_;
		public void OnVerify (global::Com.Lansavan.Cheat.Consts.VerifyStatus p0)
		{
			if (id_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_ == IntPtr.Zero)
				id_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_ = JNIEnv.GetMethodID (class_ref, "onVerify", "(Lcom/lansavan/cheat/consts/VerifyStatus;)V");
			JNIEnv.CallVoidMethod (Handle, id_onVerify_Lcom_lansavan_cheat_consts_VerifyStatus_, new JValue (p0));
		}

	}
}
