/*
 * Lets .NET code create a Java custom-event parameter object and fill its string map. The class
 * reference, constructor ID and field ID are each looked up once through JNI and cached in static
 * fields. The public constructor creates the Java object, and StringParams reads the Java field
 * again on every access.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics.Aggregated.Events {
    /// <summary>
    /// The parameters of a custom event; StringParams is the Java map itself, so entries put into it
    /// travel with the event.
    /// </summary>
    [Register("com/lansavan/core/data/metrics/aggregated/events/CustomEventParams", DoNotGenerateAcw = true)]
    public class CustomEventParams : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor;
        static IntPtr stringParams_jfieldId;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/aggregated/events/CustomEventParams", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (CustomEventParams); }
        }

        protected CustomEventParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public CustomEventParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set by a base constructor means the Java object exists, so nothing
            // more is created.
            if (Handle != IntPtr.Zero)
                return;

            // A .NET subclass needs its own Java peer type, so the object is built from the
            // runtime type instead of this class's cached constructor ID.
            if (GetType () != typeof (CustomEventParams)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The constructor ID is found once and reused for every later instance of exactly this
            // class.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        [Register("stringParams")]
        public IDictionary<string, string> StringParams {
            get {
                if (stringParams_jfieldId == IntPtr.Zero)
                    stringParams_jfieldId = JNIEnv.GetFieldID (class_ref, "stringParams", "Ljava/util/HashMap;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, stringParams_jfieldId);
                // Each read makes a new wrapper, which takes ownership of the fresh local
                // reference returned by GetObjectField.
                return JavaDictionary<string, string>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
