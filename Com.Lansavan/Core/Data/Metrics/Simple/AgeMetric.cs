/*
 * Wraps the Java AgeMetric, which is built from a single int, and forwards ToJSON to the Java
 * toJSON method using a method ID that is looked up once and then cached.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics.Simple {
    [Register("com/lansavan/core/data/metrics/simple/AgeMetric", DoNotGenerateAcw = true)]
    public sealed class AgeMetric : Metric
    {
        /// <summary>
        /// Mirrors the Java AGE_KEY field. Because the value is inlined into callers at compile
        /// time, it must be kept equal to the Java constant by hand.
        /// </summary>
        [Register("AGE_KEY")]
        public const string AgeKey = "age";

        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_I;
        static IntPtr id_toJSON;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/simple/AgeMetric", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (AgeMetric); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java AgeMetric, such as one returned from a Java
        /// call, without creating a new object.
        /// </summary>
        internal AgeMetric (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(I)V", "")]
        public AgeMetric (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var args = new JValue[] { new JValue (p0) };
            if (GetType () != typeof (AgeMetric)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(I)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(I)V", args);
                return;
            }

            if (id_ctor_I == IntPtr.Zero)
                id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
            // StartCreateInstance allocates the Java object and hands its local reference to this
            // wrapper; FinishCreateInstance then runs the (I)V constructor with p0.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_I, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, args);
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public override Org.Json.JSONObject ToJSON ()
        {
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            IntPtr result = JNIEnv.CallObjectMethod (Handle, id_toJSON);
            return Java.Lang.Object.GetObject<Org.Json.JSONObject> (result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
