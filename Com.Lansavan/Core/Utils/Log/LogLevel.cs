/*
 * Wraps a Java enum of levels so C# code can read its seven constants as static properties, look
 * one up by name, or list them all. Every property goes through GetLevel or SetLevel, which cache
 * a field ID per constant in its own static field and share one type descriptor. ValueOf and
 * Values call the Java enum's static methods and convert their local-reference results into
 * managed wrappers. The only constructor wraps an existing Java reference, so instances come from
 * these members rather than from C# construction.
 */
using Android.Runtime;
using System;

namespace Com.Lansavan.Core.Utils.Log
{
	[Register ("com/lansavan/core/utils/log/LogLevel", DoNotGenerateAcw = true)]
	public sealed class LogLevel : global::Java.Lang.Enum
	{
		/// <summary>
		/// JNI type descriptor of the enum itself, used for every constant's field lookup because
		/// each constant is a static field of the enum's own type.
		/// </summary>
		const string LevelSignature = "Lcom/lansavan/core/utils/log/LogLevel;";

		/// <summary>
		/// Per-constant field ID caches, each filled by GetLevel or SetLevel on the first access to
		/// that constant.
		/// </summary>
		static IntPtr Assert_jfieldId;
		static IntPtr Debug_jfieldId;
		static IntPtr Error_jfieldId;
		static IntPtr Info_jfieldId;
		static IntPtr No_jfieldId;
		static IntPtr Verbose_jfieldId;
		static IntPtr Warn_jfieldId;
		internal static IntPtr java_class_handle;
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;

		/// <summary>
		/// fieldId is passed by ref so the lookup lands in the caller's own static cache. For
		/// example, the first Debug read passes Debug_jfieldId as zero, looks up field "Debug" with
		/// LevelSignature and stores the ID there, and later Debug reads go straight to
		/// GetStaticObjectField.
		/// </summary>
		static LogLevel GetLevel (ref IntPtr fieldId, string fieldName)
		{
			if (fieldId == IntPtr.Zero)
				fieldId = JNIEnv.GetStaticFieldID (class_ref, fieldName, LevelSignature);
			IntPtr field = JNIEnv.GetStaticObjectField (class_ref, fieldId);
			// TransferLocalRef hands the field's local reference to GetObject, which returns the
			// wrapper and frees the reference.
			return global::Java.Lang.Object.GetObject<LogLevel> (field, JniHandleOwnership.TransferLocalRef);
		}

		static void SetLevel (ref IntPtr fieldId, string fieldName, LogLevel value)
		{
			if (fieldId == IntPtr.Zero)
				fieldId = JNIEnv.GetStaticFieldID (class_ref, fieldName, LevelSignature);
			// ToLocalJniHandle yields a new local reference to the Java object of value; once the
			// field is set it no longer depends on that reference, so it is deleted right after.
			IntPtr handle = JNIEnv.ToLocalJniHandle (value);
			JNIEnv.SetStaticField (class_ref, fieldId, handle);
			JNIEnv.DeleteLocalRef (handle);
		}

		[Register ("Assert")]
		public static LogLevel Assert {
			get { return GetLevel (ref Assert_jfieldId, "Assert"); }
			set { SetLevel (ref Assert_jfieldId, "Assert", value); }
		}

		[Register ("Debug")]
		public static LogLevel Debug {
			get { return GetLevel (ref Debug_jfieldId, "Debug"); }
			set { SetLevel (ref Debug_jfieldId, "Debug", value); }
		}

		[Register ("Error")]
		public static LogLevel Error {
			get { return GetLevel (ref Error_jfieldId, "Error"); }
			set { SetLevel (ref Error_jfieldId, "Error", value); }
		}

		[Register ("Info")]
		public static LogLevel Info {
			get { return GetLevel (ref Info_jfieldId, "Info"); }
			set { SetLevel (ref Info_jfieldId, "Info", value); }
		}

		[Register ("No")]
		public static LogLevel No {
			get { return GetLevel (ref No_jfieldId, "No"); }
			set { SetLevel (ref No_jfieldId, "No", value); }
		}

		[Register ("Verbose")]
		public static LogLevel Verbose {
			get { return GetLevel (ref Verbose_jfieldId, "Verbose"); }
			set { SetLevel (ref Verbose_jfieldId, "Verbose", value); }
		}

		[Register ("Warn")]
		public static LogLevel Warn {
			get { return GetLevel (ref Warn_jfieldId, "Warn"); }
			set { SetLevel (ref Warn_jfieldId, "Warn", value); }
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/lansavan/core/utils/log/LogLevel", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (LogLevel); }
		}

		/// <summary>
		/// Only wraps existing Java constants; no constructor here creates a new enum value.
		/// </summary>
		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/utils/log/LogLevel;", "")]
		public static LogLevel ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/utils/log/LogLevel;");
			// A Java enum's valueOf matches the constant name exactly, case included. "Info"
			// yields the same constant that the Info property reads, while "info" matches none and
			// the Java call throws.
			IntPtr name = JNIEnv.NewString (p0);
			try {
				IntPtr found = JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, new JValue [] { new JValue (name) });
				return global::Java.Lang.Object.GetObject<LogLevel> (found, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The name is freed in finally even when valueOf throws for an unknown name.
				JNIEnv.DeleteLocalRef (name);
			}
		}

		[Register ("values", "()[Lcom/lansavan/core/utils/log/LogLevel;", "")]
		public static LogLevel[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/core/utils/log/LogLevel;");
			// A Java enum's values() returns a fresh array in declaration order on each call;
			// GetArray copies it into a managed LogLevel[] and, with TransferLocalRef, frees the
			// array reference.
			IntPtr array = JNIEnv.CallStaticObjectMethod (class_ref, id_values);
			return (LogLevel[]) JNIEnv.GetArray (array, JniHandleOwnership.TransferLocalRef, typeof (LogLevel));
		}
	}
}
