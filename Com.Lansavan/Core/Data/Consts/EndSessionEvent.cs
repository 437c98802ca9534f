/*
 * Presents a Java enum with the constants Closed, Suspended and Terminated as a .NET class,
 * reading and writing each constant's static field through a field ID cached on first access.
 * Besides the enum statics ValueOf and Values, it exposes ReasonCode, an int read from the Java
 * getReasonCode method on the constant's own handle. Every JNI lookup goes through class_ref,
 * which resolves the Java class once and reuses the stored handle.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Consts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='EndSessionEvent']"
	[global::Android.Runtime.Register ("com/lansavan/core/data/consts/EndSessionEvent", DoNotGenerateAcw=true)]
	public sealed class EndSessionEvent : global::Java.Lang.Enum {


		static IntPtr Closed_jfieldId;

		[global::Android.Runtime.Register ("Closed")]
		public static global::Com.Lansavan.Core.Data.Consts.EndSessionEvent Closed {
			get {
				if (Closed_jfieldId == IntPtr.Zero)
					Closed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Closed", "Lcom/lansavan/core/data/consts/EndSessionEvent;");
				// Each get returns a wrapper for the current field value; the local reference is
				// handed to that wrapper via TransferLocalRef.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Closed_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.EndSessionEvent> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Closed_jfieldId == IntPtr.Zero)
					Closed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Closed", "Lcom/lansavan/core/data/consts/EndSessionEvent;");
				// The setter writes the Java static field itself, so later reads from .NET or Java
				// see the new value; the temporary local reference is released afterwards.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Closed_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr Suspended_jfieldId;

		[global::Android.Runtime.Register ("Suspended")]
		public static global::Com.Lansavan.Core.Data.Consts.EndSessionEvent Suspended {
			get {
				if (Suspended_jfieldId == IntPtr.Zero)
					Suspended_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Suspended", "Lcom/lansavan/core/data/consts/EndSessionEvent;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Suspended_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.EndSessionEvent> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Suspended_jfieldId == IntPtr.Zero)
					Suspended_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Suspended", "Lcom/lansavan/core/data/consts/EndSessionEvent;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Suspended_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr Terminated_jfieldId;

		[global::Android.Runtime.Register ("Terminated")]
		public static global::Com.Lansavan.Core.Data.Consts.EndSessionEvent Terminated {
			get {
				if (Terminated_jfieldId == IntPtr.Zero)
					Terminated_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Terminated", "Lcom/lansavan/core/data/consts/EndSessionEvent;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Terminated_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.EndSessionEvent> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Terminated_jfieldId == IntPtr.Zero)
					Terminated_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Terminated", "Lcom/lansavan/core/data/consts/EndSessionEvent;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Terminated_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on its first call and returns the cached handle after
		/// that; the new modifier hides the base class member so this enum keeps its own.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/core/data/consts/EndSessionEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EndSessionEvent); }
		}

		internal EndSessionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getReasonCode;
		public int ReasonCode {
			[global::Android.Runtime.Register ("getReasonCode", "()I", "GetGetReasonCodeHandler")]
			get {
				// The getter's method ID is looked up on the first call and then reused for every
				// constant, since they all share the one class.
				if (id_getReasonCode == IntPtr.Zero)
					id_getReasonCode = JNIEnv.GetMethodID (class_ref, "getReasonCode", "()I");
				// CallIntMethod runs getReasonCode on this constant's Java object, so each
				// constant can report its own value.
				return JNIEnv.CallIntMethod (Handle, id_getReasonCode);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/EndSessionEvent;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.EndSessionEvent ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/EndSessionEvent;");
			// The Java string for the name is freed in finally, so it is released whether valueOf
			// returns or throws for an unknown name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.EndSessionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/lansavan/core/data/consts/EndSessionEvent;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.EndSessionEvent[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/core/data/consts/EndSessionEvent;");
			// The returned array lists the constants in Java declaration order, each wrapped as an
			// EndSessionEvent.
			return (global::Com.Lansavan.Core.Data.Consts.EndSessionEvent[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lansavan.Core.Data.Consts.EndSessionEvent));
		}

	}
}
