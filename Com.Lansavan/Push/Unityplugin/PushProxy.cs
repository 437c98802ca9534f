/*
 * Wraps the Java class com/lansavan/push/unityplugin/PushProxy for .NET through JNI. Instances are
 * obtained from the static Connect, which calls Java connect with an Intent and wraps the object
 * it returns. SetListenerName works both ways: .NET calls the Java method, and Java calls back
 * into .NET through n_SetListenerName_Ljava_lang_String_.
 */
using System;
using Android.Runtime;
using Android.App;
using Android.OS;
using Android.Content;


namespace Com.Lansavan.Push.Unityplugin {
	[Register ("com/lansavan/push/unityplugin/PushProxy", DoNotGenerateAcw=true)]
	public class PushProxy : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/push/unityplugin/PushProxy", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PushProxy); }
		}

		/// <summary>
		/// Used when wrapping a Java PushProxy, as Connect does through GetObject.
		/// </summary>
		protected PushProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_connect_Landroid_content_Intent_;
		[Register ("connect", "(Landroid/content/Intent;)Lcom/lansavan/push/unityplugin/PushProxy;", "")]
		public static PushProxy Connect (Intent p0)
		{
			if (id_connect_Landroid_content_Intent_ == IntPtr.Zero)
				id_connect_Landroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "connect", "(Landroid/content/Intent;)Lcom/lansavan/push/unityplugin/PushProxy;");
			// TransferLocalRef hands the returned local reference to the wrapper; GetObject reuses
			// an existing wrapper for the same Java object or builds one.
			return Java.Lang.Object.GetObject<PushProxy> (JNIEnv.CallStaticObjectMethod (class_ref, id_connect_Landroid_content_Intent_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setListenerName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and caches it so later lookups return the same
		/// instance.
		/// </summary>
		static Delegate GetSetListenerName_Ljava_lang_String_Handler ()
		{
			if (cb_setListenerName_Ljava_lang_String_ == null)
				cb_setListenerName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListenerName_Ljava_lang_String_);
			return cb_setListenerName_Ljava_lang_String_;
		}

		/// <summary>
		/// The string handle belongs to the Java caller, so it is copied with DoNotTransfer and
		/// left for Java to release.
		/// </summary>
		static void n_SetListenerName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PushProxy __this = Java.Lang.Object.GetObject<PushProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListenerName (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setListenerName_Ljava_lang_String_;
		[Register ("setListenerName", "(Ljava/lang/String;)V", "GetSetListenerName_Ljava_lang_String_Handler")]
		public virtual void SetListenerName (string p0)
		{
			if (id_setListenerName_Ljava_lang_String_ == IntPtr.Zero)
				id_setListenerName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setListenerName", "(Ljava/lang/String;)V");
			// The Java string is created before either dispatch path and deleted after it, so both
			// paths release it.
			IntPtr native_p0 = JNIEnv.NewString (p0);

			// A .NET subclass gets a non-virtual call on ThresholdClass, so its base call reaches
			// the Java setListenerName rather than looping back into its override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setListenerName_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListenerName", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
