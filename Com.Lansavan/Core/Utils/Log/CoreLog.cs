using Android.Runtime;
using System;

namespace Com.Lansavan.Core.Utils.Log
{
	[Register ("com/lansavan/core/utils/log/CoreLog", DoNotGenerateAcw = true)]
	public class CoreLog : global::Java.Lang.Object
	{
		/// <summary>
		/// Being a C# const, the tag text is compiled into callers and is not read from the Java
		/// TAG field at run time.
		/// </summary>
		[Register ("TAG")]
		public const string Tag = "LansaVan";

		/// <summary>
		/// Class handle cache, written by FindClass through class_ref on first access.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_d_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_e_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_;
		static IntPtr id_i_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_;
		static IntPtr id_notInitializedMessage;
		static IntPtr id_setLogLevel_Lcom_lansavan_core_utils_log_LogLevel_;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/lansavan/core/utils/log/CoreLog", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CoreLog); }
		}

		/// <summary>
		/// Wraps an existing Java handle without creating a Java object.
		/// </summary>
		protected CoreLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public CoreLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached to this object.
			if (Handle != IntPtr.Zero)
				return;

			// Managed subclasses get their Java instance from the Java type registered for the
			// subclass, while exact CoreLog instances use the cached constructor ID below.
			if (GetType () != typeof (CoreLog)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void D (string p0, string p1)
		{
			if (id_d_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_d_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "d", "(Ljava/lang/String;Ljava/lang/String;)V");
			// p0 becomes the first JNI argument and p1 the second, matching the two String
			// parameters of the Java signature; both local references are created before the call
			// and deleted after it returns.
			IntPtr tag = JNIEnv.NewString (p0);
			IntPtr message = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_d_Ljava_lang_String_Ljava_lang_String_, new JValue [] { new JValue (tag), new JValue (message) });
			JNIEnv.DeleteLocalRef (tag);
			JNIEnv.DeleteLocalRef (message);
		}

		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void E (string p0, string p1)
		{
			if (id_e_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_e_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "e", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr tag = JNIEnv.NewString (p0);
			IntPtr message = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_e_Ljava_lang_String_Ljava_lang_String_, new JValue [] { new JValue (tag), new JValue (message) });
			JNIEnv.DeleteLocalRef (tag);
			JNIEnv.DeleteLocalRef (message);
		}

		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V", "")]
		public static void E (string p0, string p1, global::Java.Lang.Exception p2)
		{
			if (id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ == IntPtr.Zero)
				id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ = JNIEnv.GetStaticMethodID (class_ref, "e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V");
			IntPtr tag = JNIEnv.NewString (p0);
			IntPtr message = JNIEnv.NewString (p1);
			// p2 is already a Java object, so it goes in as a JValue unchanged, and only the two
			// strings created here are deleted afterwards.
			JNIEnv.CallStaticVoidMethod (class_ref, id_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_, new JValue [] { new JValue (tag), new JValue (message), new JValue (p2) });
			JNIEnv.DeleteLocalRef (tag);
			JNIEnv.DeleteLocalRef (message);
		}

		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void I (string p0, string p1)
		{
			if (id_i_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_i_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "i", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr tag = JNIEnv.NewString (p0);
			IntPtr message = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_i_Ljava_lang_String_Ljava_lang_String_, new JValue [] { new JValue (tag), new JValue (message) });
			JNIEnv.DeleteLocalRef (tag);
			JNIEnv.DeleteLocalRef (message);
		}

		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V", "")]
		public static void I (string p0, string p1, global::Java.Lang.Exception p2)
		{
			if (id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ == IntPtr.Zero)
				id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_ = JNIEnv.GetStaticMethodID (class_ref, "i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V");
			// Follows the same pattern as the exception form of E, looking up its own cached ID
			// for the "i" overload with a Java exception.
			IntPtr tag = JNIEnv.NewString (p0);
			IntPtr message = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_, new JValue [] { new JValue (tag), new JValue (message), new JValue (p2) });
			JNIEnv.DeleteLocalRef (tag);
			JNIEnv.DeleteLocalRef (message);
		}

		[Register ("notInitializedMessage", "()V", "")]
		public static void NotInitializedMessage ()
		{
			if (id_notInitializedMessage == IntPtr.Zero)
				id_notInitializedMessage = JNIEnv.GetStaticMethodID (class_ref, "notInitializedMessage", "()V");
			// There are no arguments, so the call needs no JValue array and leaves no references
			// to free.
			JNIEnv.CallStaticVoidMethod (class_ref, id_notInitializedMessage);
		}

		[Register ("setLogLevel", "(Lcom/lansavan/core/utils/log/LogLevel;)V", "")]
		public static void SetLogLevel (LogLevel p0)
		{
			if (id_setLogLevel_Lcom_lansavan_core_utils_log_LogLevel_ == IntPtr.Zero)
				id_setLogLevel_Lcom_lansavan_core_utils_log_LogLevel_ = JNIEnv.GetStaticMethodID (class_ref, "setLogLevel", "(Lcom/lansavan/core/utils/log/LogLevel;)V");
			// The JValue carries the handle of the existing Java enum constant in p0; no new
			// reference is created, so nothing needs deleting.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setLogLevel_Lcom_lansavan_core_utils_log_LogLevel_, new JValue [] { new JValue (p0) });
		}
	}
}
