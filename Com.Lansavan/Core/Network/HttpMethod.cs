/*
 * Exposes a Java enum to .NET: each constant is a static property that reads or writes the
 * matching static field of the Java class through JNI, and MethodName, ValueOf and Values forward
 * to the Java methods of the same role. Every member first resolves the Java class through
 * class_ref and then a field or method ID, which it caches in its own static IntPtr on first use,
 * so later calls skip the lookup. Objects coming back from Java are wrapped with TransferLocalRef,
 * handing the local reference to the wrapper, while references this code creates itself are
 * deleted before it returns.
 */
using Android.Runtime;
using System;
using Java.Lang;

namespace Com.Lansavan.Core.Network {
	/// <summary>
	/// Binds this type to the Java class by its JNI name; DoNotGenerateAcw means no Java callable
	/// wrapper is produced for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/lansavan/core/network/HttpMethod", DoNotGenerateAcw=true)]
	public sealed class HttpMethod : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for CONNECT, where zero means not yet looked up; field IDs stay
		/// valid while the class is loaded, so two threads racing here both store the same value.
		/// </summary>
		static IntPtr CONNECT_jfieldId;

		[Register ("CONNECT")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Connect {
			get {
				// The signature string gives the field's type, HttpMethod itself, in JNI form.
				if (CONNECT_jfieldId == IntPtr.Zero)
					CONNECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECT", "Lcom/lansavan/core/network/HttpMethod;");
				// The constant is read again on each call instead of being cached, so a value
				// stored through the setter is seen by later reads.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECT_jfieldId);
				// TransferLocalRef lets the wrapper take over the local reference, so no
				// DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECT_jfieldId == IntPtr.Zero)
					CONNECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECT", "Lcom/lansavan/core/network/HttpMethod;");
				// Gets a local reference to the value's Java object for the call below.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONNECT_jfieldId, __ret);
				// Frees the local reference right away so repeated sets do not fill the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// The properties below repeat the Connect pattern for the other constants, each with its
		/// own cached field ID and the same type signature.
		/// </summary>
		static IntPtr DELETE_jfieldId;

		[Register ("DELETE")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Delete {
			get {
				if (DELETE_jfieldId == IntPtr.Zero)
					DELETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DELETE", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DELETE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DELETE_jfieldId == IntPtr.Zero)
					DELETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DELETE", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DELETE_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Each constant is looked up by the exact name in its Register attribute, so a Java
		/// constant under another name makes GetStaticFieldID fail on first access.
		/// </summary>
		static IntPtr GET_jfieldId;

		[Register ("GET")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Get {
			get {
				if (GET_jfieldId == IntPtr.Zero)
					GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GET_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GET_jfieldId == IntPtr.Zero)
					GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GET_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		static IntPtr HEAD_jfieldId;

		[Register ("HEAD")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Head {
			get {
				if (HEAD_jfieldId == IntPtr.Zero)
					HEAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAD", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HEAD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (HEAD_jfieldId == IntPtr.Zero)
					HEAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAD", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, HEAD_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		static IntPtr OPTIONS_jfieldId;

		[Register ("OPTIONS")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Options {
			get {
				if (OPTIONS_jfieldId == IntPtr.Zero)
					OPTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTIONS", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OPTIONS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (OPTIONS_jfieldId == IntPtr.Zero)
					OPTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTIONS", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, OPTIONS_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		static IntPtr PATCH_jfieldId;

		[Register ("PATCH")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Patch {
			get {
				if (PATCH_jfieldId == IntPtr.Zero)
					PATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PATCH", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PATCH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PATCH_jfieldId == IntPtr.Zero)
					PATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PATCH", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PATCH_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		static IntPtr POST_jfieldId;

		[Register ("POST")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Post {
			get {
				if (POST_jfieldId == IntPtr.Zero)
					POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, POST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (POST_jfieldId == IntPtr.Zero)
					POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, POST_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		static IntPtr PUT_jfieldId;

		[Register ("PUT")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Put {
			get {
				if (PUT_jfieldId == IntPtr.Zero)
					PUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUT", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PUT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PUT_jfieldId == IntPtr.Zero)
					PUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUT", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PUT_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// TRACE is the last property here; Values returns whatever constants the Java class
		/// declares, in its declaration order.
		/// </summary>
		static IntPtr TRACE_jfieldId;

		[Register ("TRACE")]
		public static global::Com.Lansavan.Core.Network.HttpMethod Trace {
			get {
				if (TRACE_jfieldId == IntPtr.Zero)
					TRACE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACE", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACE_jfieldId == IntPtr.Zero)
					TRACE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACE", "Lcom/lansavan/core/network/HttpMethod;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACE_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Holds the class reference that FindClass fills in on the first use of class_ref; later
		/// calls reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every member goes through this property, so the class is resolved once and
				// shared by all field and method lookups.
				return JNIEnv.FindClass ("com/lansavan/core/network/HttpMethod", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding stands for, using the same
		/// shared class_ref as the static members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Paired with ThresholdClass, naming the .NET type that binds that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HttpMethod); }
		}

		/// <summary>
		/// <para>Standard JNI constructor </para>
		/// </summary>
		/// <remarks>
		/// <para>Standard JNI constructor </para>
		/// </remarks>
		internal HttpMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the Java getter getMethodName on this instance's Handle each time; the string is
		/// not cached.
		/// </summary>
		public string MethodName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='HttpMethod']/method[@name='getMethodName' and count(parameter)=0]"
			[Register ("getMethodName", "()Ljava/lang/String;", "GetGetMethodNameHandler")]
			get {
				// The method ID belongs to the class, so one static cache serves all constants.
				if (id_getMethodName == IntPtr.Zero)
					id_getMethodName = JNIEnv.GetMethodID (class_ref, "getMethodName", "()Ljava/lang/String;");
				// GetString turns the returned java.lang.String into a .NET string and, with
				// TransferLocalRef, takes over the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMethodName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getMethodName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='HttpMethod']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/network/HttpMethod;", "")]
		public static global::Com.Lansavan.Core.Network.HttpMethod ValueOf (string p0)
		{
			// Looks up the static valueOf that takes one String, as the JNI signature states.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/core/network/HttpMethod;");
			// Converts the .NET name into a Java string so it can be passed as a JValue.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The Java enum's valueOf returns the constant whose name matches p0 exactly,
				// wrapped the same way as the constant properties.
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.HttpMethod> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs in finally so the Java string is freed even if valueOf throws, for example
				// for a name that matches no constant.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='HttpMethod']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/lansavan/core/network/HttpMethod;", "")]
		public static global::Com.Lansavan.Core.Network.HttpMethod[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/core/network/HttpMethod;");
			// GetArray converts the returned Java array into a .NET array of HttpMethod wrappers,
			// taking over its local reference.
			return (global::Com.Lansavan.Core.Network.HttpMethod[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lansavan.Core.Network.HttpMethod));
		}

		static IntPtr id_values;
	}

}
