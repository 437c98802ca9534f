/*
 * Mirrors a Java enum to .NET through its Earned and Purchased constants. Each property reads or
 * writes the Java static field through a lazily cached field ID, and ValueOf and Values call the
 * enum's static methods. All lookups go through class_ref, which finds the Java class once and
 * keeps its handle.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Consts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='AccrualType']"
	[global::Android.Runtime.Register ("com/lansavan/core/data/consts/AccrualType", DoNotGenerateAcw=true)]
	public sealed class AccrualType : global::Java.Lang.Enum {


		static IntPtr Earned_jfieldId;

		[global::Android.Runtime.Register ("Earned")]
		public static global::Com.Lansavan.Core.Data.Consts.AccrualType Earned {
			get {
				// The field ID is resolved on first use and shared by the getter and setter.
				if (Earned_jfieldId == IntPtr.Zero)
					Earned_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Earned", "Lcom/lansavan/core/data/consts/AccrualType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Earned_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.AccrualType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Earned_jfieldId == IntPtr.Zero)
					Earned_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Earned", "Lcom/lansavan/core/data/consts/AccrualType;");
				// value becomes a temporary local reference; the static field keeps its own
				// reference, so this one is deleted right after the write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Earned_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr Purchased_jfieldId;

		[global::Android.Runtime.Register ("Purchased")]
		public static global::Com.Lansavan.Core.Data.Consts.AccrualType Purchased {
			get {
				if (Purchased_jfieldId == IntPtr.Zero)
					Purchased_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Purchased", "Lcom/lansavan/core/data/consts/AccrualType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Purchased_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.AccrualType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Purchased_jfieldId == IntPtr.Zero)
					Purchased_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Purchased", "Lcom/lansavan/core/data/consts/AccrualType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Purchased_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/core/data/consts/AccrualType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AccrualType); }
		}

		/// <summary>
		/// Internal, so outside code gets instances only through the static properties, ValueOf or
		/// Values; GetObject uses this to wrap an existing Java handle.
		/// </summary>
		internal AccrualType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/AccrualType;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.AccrualType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/AccrualType;");
			// The name becomes a Java string local reference that the finally block frees even
			// when valueOf throws, for example on a name such as "Bonus" that is not a constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.AccrualType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/lansavan/core/data/consts/AccrualType;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.AccrualType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/core/data/consts/AccrualType;");
			// GetArray turns the returned Java array into a new .NET array of AccrualType wrappers
			// and takes over the array's local reference.
			return (global::Com.Lansavan.Core.Data.Consts.AccrualType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lansavan.Core.Data.Consts.AccrualType));
		}

	}
}
