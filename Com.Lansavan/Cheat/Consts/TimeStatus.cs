/*
 * Makes a Java enum with the constants Forward, Rewind and Valid usable from C#. Each constant is
 * a static property that finds its JNI field ID on first use, reads the Java static field and
 * wraps the returned reference as a TimeStatus. class_ref supplies the Java class for every
 * lookup. ValueOf and Values call the Java enum's own static methods, so the names and their order
 * come from the Java side.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Consts {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='TimeStatus']"
    [global::Android.Runtime.Register ("com/lansavan/cheat/consts/TimeStatus", DoNotGenerateAcw=true)]
    public sealed class TimeStatus : global::Java.Lang.Enum {
        /// <summary>
        /// JNI field ID for Forward. IntPtr.Zero means it has not been looked up yet. Whichever
        /// accessor runs first fills it, and later reads reuse it.
        /// </summary>
        static IntPtr Forward_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='TimeStatus']/field[@name='Forward']"
        [Register ("Forward")]
        public static global::Com.Lansavan.Cheat.Consts.TimeStatus Forward {
            get {
                if (Forward_jfieldId == IntPtr.Zero)
                    Forward_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Forward", "Lcom/lansavan/cheat/consts/TimeStatus;");
                // The field holds a reference to the Java constant. It comes back here as a local
                // reference that the next line hands over.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Forward_jfieldId);
                // TransferLocalRef gives the local reference to the wrapper, which releases it.
                // That is why no DeleteLocalRef follows in the getter.
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.TimeStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (Forward_jfieldId == IntPtr.Zero)
                    Forward_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Forward", "Lcom/lansavan/cheat/consts/TimeStatus;");
                // The managed value becomes a local JNI reference only for the duration of the set
                // call.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, Forward_jfieldId, native_value);
                // The static field keeps its own reference to the Java object, so the temporary
                // local reference can be freed here. Without this step, repeated sets would use up
                // the local reference table.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// JNI field ID for Rewind, filled lazily in the same way as Forward_jfieldId.
        /// </summary>
        static IntPtr Rewind_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='TimeStatus']/field[@name='Rewind']"
        [Register ("Rewind")]
        public static global::Com.Lansavan.Cheat.Consts.TimeStatus Rewind {
            get {
                if (Rewind_jfieldId == IntPtr.Zero)
                    Rewind_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Rewind", "Lcom/lansavan/cheat/consts/TimeStatus;");
                // The read and wrap follow the same steps as in Forward, only with Rewind's field
                // ID.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Rewind_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.TimeStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (Rewind_jfieldId == IntPtr.Zero)
                    Rewind_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Rewind", "Lcom/lansavan/cheat/consts/TimeStatus;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, Rewind_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// JNI field ID for Valid, cached after the first lookup by either accessor.
        /// </summary>
        static IntPtr Valid_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='TimeStatus']/field[@name='Valid']"
        [Register ("Valid")]
        public static global::Com.Lansavan.Cheat.Consts.TimeStatus Valid {
            get {
                if (Valid_jfieldId == IntPtr.Zero)
                    Valid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Valid", "Lcom/lansavan/cheat/consts/TimeStatus;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Valid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.TimeStatus> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (Valid_jfieldId == IntPtr.Zero)
                    Valid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Valid", "Lcom/lansavan/cheat/consts/TimeStatus;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, Valid_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
        /// <summary>
        /// Holds the Java class handle once FindClass has found it, so later class_ref reads reuse
        /// it instead of searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method lookup in this class goes through this property. The first access
        /// triggers the class search.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/lansavan/cheat/consts/TimeStatus", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this wrapper is bound to.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TimeStatus); }
        }

        /// <summary>
        /// Wraps an existing Java reference. transfer decides whether the wrapper takes over that
        /// reference or only borrows it. This is how the static properties and ValueOf create
        /// instances.
        /// </summary>
        internal TimeStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached JNI method ID for the static valueOf(String). It is looked up on the first
        /// ValueOf call.
        /// </summary>
        static IntPtr id_valueOf_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='TimeStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/lansavan/cheat/consts/TimeStatus;", "")]
        public static unsafe global::Com.Lansavan.Cheat.Consts.TimeStatus ValueOf (string p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/lansavan/cheat/consts/TimeStatus;");
            // The Java valueOf of an enum throws for a null or unknown name. That exception comes
            // out of CallStaticObjectMethod, and the local string below is still deleted.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // The result reference is transferred to the wrapper. For example,
                // ValueOf("Rewind") yields a wrapper for the same Java object that the Rewind
                // property reads.
                return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.TimeStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Cached JNI method ID for the static values().
        /// </summary>
        static IntPtr id_values;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat.consts']/class[@name='TimeStatus']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/lansavan/cheat/consts/TimeStatus;", "")]
        public static unsafe global::Com.Lansavan.Cheat.Consts.TimeStatus[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/lansavan/cheat/consts/TimeStatus;");
            // GetArray copies the Java array's elements into a new managed TimeStatus array and
            // frees the local array reference. Changing the returned array therefore affects
            // neither Java nor later calls.
            return (global::Com.Lansavan.Cheat.Consts.TimeStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lansavan.Cheat.Consts.TimeStatus));
        }

    }
}
