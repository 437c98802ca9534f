/*
 * Wraps a Java object that implements the onVerify(TimeStatus) listener so .NET code can call it,
 * and routes Java calls on .NET implementations back to their OnVerify. The constructor checks the
 * handle against the interface class and pins the object's concrete class as a global reference.
 * Later method-ID lookups use that reference, and Dispose releases it. Calls from Java go through
 * a lazily built delegate around n_OnVerify..., which resolves both the target and the argument
 * from their JNI handles.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Listener
{
    [Register("com/lansavan/cheat/listener/OnTimeVerifyListener", DoNotGenerateAcw=true)]
	internal class IOnTimeVerifyListenerInvoker : global::Java.Lang.Object, IOnTimeVerifyListener {

		/// <summary>
		/// Resolved once when the type is initialized; Validate checks every incoming handle
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/lansavan/cheat/listener/OnTimeVerifyListener");

		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnTimeVerifyListenerInvoker); }
		}

		public static IOnTimeVerifyListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnTimeVerifyListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.lansavan.cheat.listener.OnTimeVerifyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the delete.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnTimeVerifyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so it is promoted to a global one before
			// the local is deleted; class_ref must outlive this call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_;
#pragma warning disable 0169
		static Delegate GetOnVerify_Lcom_lansavan_cheat_consts_TimeStatus_Handler ()
		{
			if (cb_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_ == null)
				cb_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnVerify_Lcom_lansavan_cheat_consts_TimeStatus_);
			return cb_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_;
		}

		static void n_OnVerify_Lcom_lansavan_cheat_consts_TimeStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnTimeVerifyListener __this = global::Java.Lang.Object.GetObject<IOnTimeVerifyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lansavan.Cheat.Consts.TimeStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.TimeStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnVerify (p0);
		}
#pragma warning restore 0169

		IntPtr id_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_;
		public void OnVerify (global::Com.Lansavan.Cheat.Consts.TimeStatus p0)
		{
			// The method ID is looked up on the concrete class on the first call and cached per
			// instance.
			if (id_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_ == IntPtr.Zero)
				id_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_ = JNIEnv.GetMethodID (class_ref, "onVerify", "(Lcom/lansavan/cheat/consts/TimeStatus;)V");
			JNIEnv.CallVoidMethod (Handle, id_onVerify_Lcom_lansavan_cheat_consts_TimeStatus_, new JValue (p0));
		}

	}
}
