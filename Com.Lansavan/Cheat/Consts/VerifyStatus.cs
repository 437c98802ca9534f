/*
 * Makes a Java enum with the constants InternalError, Invalid, ServerError and Valid usable from
 * C#. This is the result type of the synchronous payment check in LansaVanCheat. Every constant
 * property resolves its static field ID lazily against class_ref, reads or writes the Java field,
 * and converts between JNI references and VerifyStatus wrappers. ValueOf and Values delegate to
 * the Java enum's static methods, so the set of names and their order are defined in Java, not
 * here.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Consts {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']"
    [global::Android.Runtime.Register ("com/lansavan/cheat/consts/VerifyStatus", DoNotGenerateAcw=true)]
    public sealed class VerifyStatus : global::Java.Lang.Enum {
        /// <summary>
        /// JNI field ID for InternalError. It stays IntPtr.Zero until the getter or setter first
        /// needs it, and is reused after that.
        /// </summary>
        static IntPtr InternalError_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']/field[@name='InternalError']"
        [Register ("InternalError")]
        public static global::Com.Lansavan.Cheat.Consts.VerifyStatus InternalError {
            get {
                if (InternalError_jfieldId == IntPtr.Zero)
                    InternalError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InternalError", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // Reads the constant as a local reference. The next line wraps it and takes
                // ownership of it.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InternalError_jfieldId);
                // With TransferLocalRef, the wrapper becomes responsible for deleting the local
                // reference. No explicit DeleteLocalRef is needed.
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (InternalError_jfieldId == IntPtr.Zero)
                    InternalError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InternalError", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // Creates a local reference for the value being stored. It is released right after
                // the set, because the field holds its own reference.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, InternalError_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// JNI field ID for Invalid, resolved on first access and then kept.
        /// </summary>
        static IntPtr Invalid_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']/field[@name='Invalid']"
        [Register ("Invalid")]
        public static global::Com.Lansavan.Cheat.Consts.VerifyStatus Invalid {
            get {
                if (Invalid_jfieldId == IntPtr.Zero)
                    Invalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Invalid", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // The same read-and-wrap steps as InternalError, with Invalid's field ID.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Invalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (Invalid_jfieldId == IntPtr.Zero)
                    Invalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Invalid", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // The same steps as the InternalError setter: a temporary local reference, the
                // store, then the release.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, Invalid_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// JNI field ID for ServerError, resolved on first access and then kept.
        /// </summary>
        static IntPtr ServerError_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']/field[@name='ServerError']"
        [Register ("ServerError")]
        public static global::Com.Lansavan.Cheat.Consts.VerifyStatus ServerError {
            get {
                if (ServerError_jfieldId == IntPtr.Zero)
                    ServerError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ServerError", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // Reads ServerError's current value from the Java class as a local reference.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ServerError_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (ServerError_jfieldId == IntPtr.Zero)
                    ServerError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ServerError", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // The local reference lives only across SetStaticField. Deleting it afterwards
                // keeps repeated writes from filling the local reference table.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, ServerError_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// JNI field ID for Valid in VerifyStatus. It is separate from TimeStatus's Valid_jfieldId
        /// because the two belong to different Java classes.
        /// </summary>
        static IntPtr Valid_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']/field[@name='Valid']"
        [Register ("Valid")]
        public static global::Com.Lansavan.Cheat.Consts.VerifyStatus Valid {
            get {
                if (Valid_jfieldId == IntPtr.Zero)
                    Valid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Valid", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                // The same read-and-wrap steps as the other constants, with Valid's field ID.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Valid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (Valid_jfieldId == IntPtr.Zero)
                    Valid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Valid", "Lcom/lansavan/cheat/consts/VerifyStatus;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, Valid_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
        /// <summary>
        /// Filled by FindClass on the first class_ref read, so the class search happens only once.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method lookup in this class goes through this property.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/lansavan/cheat/consts/VerifyStatus", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this wrapper represents.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (VerifyStatus); }
        }

        /// <summary>
        /// Only used to wrap references that already exist. transfer states whether the wrapper now
        /// owns the handle.
        /// </summary>
        internal VerifyStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached JNI method ID for the static valueOf(String).
        /// </summary>
        static IntPtr id_valueOf_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/cheat/consts/VerifyStatus;", "")]
        public static unsafe global::Com.Lansavan.Cheat.Consts.VerifyStatus ValueOf (string p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/cheat/consts/VerifyStatus;");
            // The Java string made from p0 is a local reference that this method owns. It must be
            // released whichever way the call ends.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // The finally block deletes the string reference even when valueOf throws for a name
            // that matches no constant.
            try {
                // The returned reference is transferred to the VerifyStatus wrapper, so no
                // separate release is needed for it.
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Cached JNI method ID for the static values().
        /// </summary>
        static IntPtr id_values;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='VerifyStatus']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/lansavan/cheat/consts/VerifyStatus;", "")]
        public static unsafe global::Com.Lansavan.Cheat.Consts.VerifyStatus[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/cheat/consts/VerifyStatus;");
            // Converts the Java array into a fresh managed VerifyStatus array and frees the local
            // reference to the Java array. Callers get their own copy each time.
            return (global::Com.Lansavan.Cheat.Consts.VerifyStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lansavan.Cheat.Consts.VerifyStatus));
        }

    }
}
