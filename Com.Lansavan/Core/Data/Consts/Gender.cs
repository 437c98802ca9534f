/*
 * Makes a Java enum with the constants Female, Male and Unknown usable from .NET. Each static
 * property reads or writes its Java static field through a field ID cached on first use. ValueOf
 * and Values call the enum's static methods, and ReasonCode calls the instance getReasonCode
 * method. All of them reach the Java class through class_ref, which looks it up once and keeps the
 * handle.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Consts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='Gender']"
	[global::Android.Runtime.Register ("com/lansavan/core/data/consts/Gender", DoNotGenerateAcw=true)]
	public sealed class Gender : global::Java.Lang.Enum {


		static IntPtr Female_jfieldId;

		[global::Android.Runtime.Register ("Female")]
		public static global::Com.Lansavan.Core.Data.Consts.Gender Female {
			get {
				// A zero field ID means it has not been resolved yet; the lookup then runs once,
				// and the result serves both accessors.
				if (Female_jfieldId == IntPtr.Zero)
					Female_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Female", "Lcom/lansavan/core/data/consts/Gender;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Female_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Female_jfieldId == IntPtr.Zero)
					Female_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Female", "Lcom/lansavan/core/data/consts/Gender;");
				// ToLocalJniHandle yields a local reference for the wrapper; it is deleted after
				// SetStaticField so local references do not pile up when the setter is called
				// repeatedly in one native frame.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Female_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr Male_jfieldId;

		[global::Android.Runtime.Register ("Male")]
		public static global::Com.Lansavan.Core.Data.Consts.Gender Male {
			get {
				if (Male_jfieldId == IntPtr.Zero)
					Male_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Male", "Lcom/lansavan/core/data/consts/Gender;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Male_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Male_jfieldId == IntPtr.Zero)
					Male_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Male", "Lcom/lansavan/core/data/consts/Gender;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Male_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr Unknown_jfieldId;

		[global::Android.Runtime.Register ("Unknown")]
		public static global::Com.Lansavan.Core.Data.Consts.Gender Unknown {
			get {
				if (Unknown_jfieldId == IntPtr.Zero)
					Unknown_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Unknown", "Lcom/lansavan/core/data/consts/Gender;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Unknown_jfieldId);
				// GetObject wraps the Java constant and takes over the local reference from
				// GetStaticObjectField.
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Unknown_jfieldId == IntPtr.Zero)
					Unknown_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Unknown", "Lcom/lansavan/core/data/consts/Gender;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Unknown_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/core/data/consts/Gender", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Gender); }
		}

		/// <summary>
		/// Internal, so the binding runtime can wrap existing Java constants through this
		/// constructor while outside code cannot create new ones.
		/// </summary>
		internal Gender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getReasonCode;
		public int ReasonCode {
			[global::Android.Runtime.Register ("getReasonCode", "()I", "GetGetReasonCodeHandler")]
			get {
				// The ID is looked up against the enum class, so the one cached ID works for
				// Female, Male and Unknown alike.
				if (id_getReasonCode == IntPtr.Zero)
					id_getReasonCode = JNIEnv.GetMethodID (class_ref, "getReasonCode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getReasonCode);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/Gender;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.Gender ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/Gender;");
			// For example, ValueOf("Male") converts "Male" to a Java string, calls valueOf and
			// wraps the returned constant; the finally block frees the string even if valueOf
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.Gender> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/lansavan/core/data/consts/Gender;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.Gender[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/core/data/consts/Gender;");
			// The Java array's local reference is handed to GetArray, which returns a .NET array
			// in the enum's declaration order.
			return (global::Com.Lansavan.Core.Data.Consts.Gender[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lansavan.Core.Data.Consts.Gender));
		}


	}
}
