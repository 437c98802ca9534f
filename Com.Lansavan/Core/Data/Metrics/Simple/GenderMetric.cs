/*
 * Creates and binds a Java GenderMetric through JNI and reads back its JSON form through the Java
 * toJSON method. The class reference and both method IDs are resolved on first use and cached in
 * static fields.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics.Simple {
    /// <summary>
    /// Wraps the Java GenderMetric, which is built from the Java Gender enum wrapper found in
    /// Com.Lansavan.Core.Data.Consts.
    /// </summary>
    [Register("com/lansavan/core/data/metrics/simple/GenderMetric", DoNotGenerateAcw = true)]
    public sealed class GenderMetric : Metric
    {
        /// <summary>
        /// Mirrors the Java GENDER_KEY field named in Register. The value is inlined into callers
        /// at compile time, so it must be kept equal to the Java constant by hand.
        /// </summary>
        [Register("GENDER_KEY")]
        public const string GenderKey = "gender";

        internal static IntPtr java_class_handle;
        /// <summary>
        /// Zero until the first direct construction; after that it holds the ID of the (Gender)
        /// constructor.
        /// </summary>
        static IntPtr id_ctor_Lcom_lansavan_core_data_consts_Gender_;
        static IntPtr id_toJSON;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/simple/GenderMetric", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (GenderMetric); }
        }

        internal GenderMetric (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/lansavan/core/data/consts/Gender;)V", "")]
        public GenderMetric (Com.Lansavan.Core.Data.Consts.Gender p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The Gender wrapper is passed by its JNI handle, so the Java constructor receives the
            // same Java Gender object.
            var args = new JValue[] { new JValue (p0) };
            if (GetType () != typeof (GenderMetric)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/lansavan/core/data/consts/Gender;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/lansavan/core/data/consts/Gender;)V", args);
                return;
            }

            if (id_ctor_Lcom_lansavan_core_data_consts_Gender_ == IntPtr.Zero)
                id_ctor_Lcom_lansavan_core_data_consts_Gender_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/lansavan/core/data/consts/Gender;)V");
            // The local reference returned by StartCreateInstance is handed to this wrapper, and
            // FinishCreateInstance then runs the constructor on it.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_lansavan_core_data_consts_Gender_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_lansavan_core_data_consts_Gender_, args);
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public override Org.Json.JSONObject ToJSON ()
        {
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            // Each call goes back to the Java object; the wrapper created from the result takes
            // over its local reference.
            IntPtr result = JNIEnv.CallObjectMethod (Handle, id_toJSON);
            return Java.Lang.Object.GetObject<Org.Json.JSONObject> (result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
