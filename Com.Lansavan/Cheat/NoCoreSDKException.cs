/*
 * Exposes a Java exception class as a .NET exception type. Instances either wrap an existing Java
 * handle or are created on the Java side by the string constructor.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Cheat
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='NoCoreSDKException']"
	[global::Android.Runtime.Register ("com/lansavan/cheat/NoCoreSDKException", DoNotGenerateAcw=true)]
	public class NoCoreSDKException : global::Java.Lang.Exception {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass with the ref field looks the class up once and reuses the cached
				// handle afterwards.
				return JNIEnv.FindClass ("com/lansavan/cheat/NoCoreSDKException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NoCoreSDKException); }
		}

		protected NoCoreSDKException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public NoCoreSDKException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A .NET subclass needs its own Java peer class, so creation goes by the runtime type
			// rather than the cached constructor ID.
			if (GetType () != typeof (NoCoreSDKException)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}
			if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0));
			// The Java string is a local reference and is freed once the constructor has run.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
