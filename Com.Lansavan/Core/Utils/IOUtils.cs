/*
 * Exposes a Java storage utility class to C#, with each static method forwarding its arguments
 * over JNI to the Java static method of the same name and turning the result back into a C# value.
 * The Java class reference, the TAG field ID and each method ID are looked up on first use and
 * cached in static fields, so only the first call to a member pays for the lookup. C# strings are
 * copied into JNI local references before each call and released afterwards. Returned Java objects
 * are wrapped with ownership transferred, so the wrapper frees their references. The class can be
 * instantiated, but every storage member is static.
 */
using Android.Runtime;
using System;

namespace Com.Lansavan.Core.Utils
{
	[Register ("com/lansavan/core/utils/IOUtils", DoNotGenerateAcw = true)]
	public class IOUtils : global::Java.Lang.Object
	{
		/// <summary>
		/// Being a C# const, the value is copied into calling assemblies when they compile, so it
		/// is never read from the Java class at run time and a different Java value would go unseen
		/// here.
		/// </summary>
		[Register ("VERSION_STORAGE")]
		public const string VersionStorage = "1";

		/// <summary>
		/// JNI field ID for the static TAG field; IntPtr.Zero means not yet looked up, and both the
		/// getter and the setter of Tag fill it on first use.
		/// </summary>
		static IntPtr TAG_jfieldId;
		/// <summary>
		/// Filled by JNIEnv.FindClass through class_ref, so the class lookup runs once and later
		/// accesses reuse the cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Method IDs, one per bound Java method, each resolved lazily by the member that uses it;
		/// the long names spell out the JNI parameter signature, which keeps overloads apart.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_deleteStorage_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_loadStorage_Landroid_content_Context_Ljava_lang_Class_Ljava_lang_String_;
		static IntPtr id_loadString_Ljava_io_File_;
		static IntPtr id_saveStorage_Landroid_content_Context_Ljava_lang_Object_Ljava_lang_String_;
		static IntPtr id_saveString_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;

		[Register ("TAG")]
		public static string Tag {
			get {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// GetStaticObjectField returns a local reference; TransferLocalRef lets GetString
				// copy the text and free that reference, so no separate DeleteLocalRef is needed
				// here.
				IntPtr tag = JNIEnv.GetStaticObjectField (class_ref, TAG_jfieldId);
				return JNIEnv.GetString (tag, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// The string exists as a local reference only to be passed to SetStaticField; the
				// Java field keeps the object itself, so the local reference is released at once.
				IntPtr text = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, TAG_jfieldId, text);
				JNIEnv.DeleteLocalRef (text);
			}
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/lansavan/core/utils/IOUtils", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IOUtils); }
		}

		/// <summary>
		/// Wraps an existing Java object handle for the binding runtime and creates no new Java
		/// object.
		/// </summary>
		protected IOUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public IOUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this object, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the Java type registered
			// for that subclass by its "()V" signature, so the Java side matches the subclass
			// rather than plain IOUtils.
			if (GetType () != typeof (IOUtils)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only exact IOUtils instances reach this point, and they use the cached no-argument
			// constructor ID of the bound class.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		[Register ("deleteStorage", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static bool DeleteStorage (global::Android.Content.Context p0, string p1)
		{
			if (id_deleteStorage_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteStorage_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "deleteStorage", "(Landroid/content/Context;Ljava/lang/String;)Z");
			// The name becomes a JNI local reference, and the finally block frees it even if the
			// Java call throws, so repeated calls don't fill the thread's local reference table.
			IntPtr name = JNIEnv.NewString (p1);
			try {
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_deleteStorage_Landroid_content_Context_Ljava_lang_String_, new JValue [] { new JValue (p0), new JValue (name) });
			} finally {
				JNIEnv.DeleteLocalRef (name);
			}
		}

		[Register ("loadStorage", "(Landroid/content/Context;Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Object;", "")]
		public static global::Java.Lang.Object LoadStorage (global::Android.Content.Context p0, global::Java.Lang.Class p1, string p2)
		{
			if (id_loadStorage_Landroid_content_Context_Ljava_lang_Class_Ljava_lang_String_ == IntPtr.Zero)
				id_loadStorage_Landroid_content_Context_Ljava_lang_Class_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "loadStorage", "(Landroid/content/Context;Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Object;");
			IntPtr name = JNIEnv.NewString (p2);
			try {
				// p0 and p1 are already Java objects, so they pass as JValues directly, and only
				// the string made here needs freeing.
				IntPtr loaded = JNIEnv.CallStaticObjectMethod (class_ref, id_loadStorage_Landroid_content_Context_Ljava_lang_Class_Ljava_lang_String_, new JValue [] { new JValue (p0), new JValue (p1), new JValue (name) });
				// GetObject takes over the returned local reference; the result is typed only as
				// Java.Lang.Object whatever class p1 names, so callers convert it themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (loaded, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (name);
			}
		}

		[Register ("loadString", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public static string LoadString (global::Java.IO.File p0)
		{
			if (id_loadString_Ljava_io_File_ == IntPtr.Zero)
				id_loadString_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "loadString", "(Ljava/io/File;)Ljava/lang/String;");
			// The returned string handle goes to GetString with TransferLocalRef, which copies the
			// characters and frees the reference.
			IntPtr loaded = JNIEnv.CallStaticObjectMethod (class_ref, id_loadString_Ljava_io_File_, new JValue [] { new JValue (p0) });
			return JNIEnv.GetString (loaded, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("saveStorage", "(Landroid/content/Context;Ljava/lang/Object;Ljava/lang/String;)Z", "")]
		public static bool SaveStorage (global::Android.Content.Context p0, global::Java.Lang.Object p1, string p2)
		{
			if (id_saveStorage_Landroid_content_Context_Ljava_lang_Object_Ljava_lang_String_ == IntPtr.Zero)
				id_saveStorage_Landroid_content_Context_Ljava_lang_Object_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "saveStorage", "(Landroid/content/Context;Ljava/lang/Object;Ljava/lang/String;)Z");
			// Follows the same pattern as DeleteStorage: only the name string is created here, and
			// its reference is freed in finally whether the Java call returns or throws.
			IntPtr name = JNIEnv.NewString (p2);
			try {
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_saveStorage_Landroid_content_Context_Ljava_lang_Object_Ljava_lang_String_, new JValue [] { new JValue (p0), new JValue (p1), new JValue (name) });
			} finally {
				JNIEnv.DeleteLocalRef (name);
			}
		}

		[Register ("saveString", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void SaveString (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_saveString_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_saveString_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "saveString", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings are made before the try, and both references are released in finally
			// once the call ends.
			IntPtr first = JNIEnv.NewString (p1);
			IntPtr second = JNIEnv.NewString (p2);
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_saveString_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue [] { new JValue (p0), new JValue (first), new JValue (second) });
			} finally {
				JNIEnv.DeleteLocalRef (first);
				JNIEnv.DeleteLocalRef (second);
			}
		}
	}
}
