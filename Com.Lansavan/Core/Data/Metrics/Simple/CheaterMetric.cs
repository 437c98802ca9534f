/*
 * Wraps the Java CheaterMetric, which is built from one boolean, and returns its JSON form by
 * calling the Java toJSON method.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics.Simple {
    [Register("com/lansavan/core/data/metrics/simple/CheaterMetric", DoNotGenerateAcw = true)]
    public sealed class CheaterMetric : Metric {
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI ID of the (Z)V constructor, where Z is the JNI code for a Java boolean. It is zero
        /// until the first direct construction.
        /// </summary>
        static IntPtr id_ctor_Z;
        static IntPtr id_toJSON;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/simple/CheaterMetric", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (CheaterMetric); }
        }

        internal CheaterMetric (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(Z)V", "")]
        public CheaterMetric (bool p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // JValue passes the bool as a Java boolean, which matches the Z in the constructor
            // signature.
            var args = new JValue[] { new JValue (p0) };
            if (GetType () != typeof (CheaterMetric)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Z)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Z)V", args);
                return;
            }

            if (id_ctor_Z == IntPtr.Zero)
                id_ctor_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Z)V");
            // The Java object is allocated and bound to this wrapper before FinishCreateInstance
            // runs its constructor with p0.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Z, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Z, args);
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public override Org.Json.JSONObject ToJSON ()
        {
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            // Each call goes back to the Java object; the returned JSONObject wrapper takes over
            // the local reference and releases it.
            IntPtr result = JNIEnv.CallObjectMethod (Handle, id_toJSON);
            return Java.Lang.Object.GetObject<Org.Json.JSONObject> (result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
