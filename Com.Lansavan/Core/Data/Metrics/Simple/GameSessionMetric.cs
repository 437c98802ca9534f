/*
 * Creates Java GameSessionMetric objects through JNI and reads back their JSON form from the Java
 * toJSON method. The two constructors differ only in their JNI signatures, which are kept in
 * FullSignature and ShortSignature. Each constructor caches its own ID on first direct use. The
 * session event arguments reach Java as object handles carried in JValue.
 */
using System;
using Android.Runtime;
using Com.Lansavan.Core.Data.Consts;

namespace Com.Lansavan.Core.Data.Metrics.Simple
{
    /// <summary>
    /// Wraps the Java GameSessionMetric; the constructors take long values with start and end
    /// session events from Com.Lansavan.Core.Data.Consts.
    /// </summary>
    [Register("com/lansavan/core/data/metrics/simple/GameSessionMetric", DoNotGenerateAcw = true)]
    public sealed class GameSessionMetric : Metric
    {
        /// <summary>
        /// Reads as (long, StartSessionEvent, long, EndSessionEvent, long) returning void, where J
        /// is the JNI code for long. It must match the Java constructor exactly. The Register
        /// attribute on the five-argument constructor repeats it as a literal, so the two must
        /// change together.
        /// </summary>
        const string FullSignature = "(JLcom/lansavan/core/data/consts/StartSessionEvent;JLcom/lansavan/core/data/consts/EndSessionEvent;J)V";
        /// <summary>
        /// Reads as (long, StartSessionEvent, EndSessionEvent) returning void. It is likewise
        /// paired with the Register literal on the three-argument constructor and must stay in step
        /// with it.
        /// </summary>
        const string ShortSignature = "(JLcom/lansavan/core/data/consts/StartSessionEvent;Lcom/lansavan/core/data/consts/EndSessionEvent;)V";

        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_JLcom_lansavan_core_data_consts_EndSessionEvent_J;
        static IntPtr id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_Lcom_lansavan_core_data_consts_EndSessionEvent_;
        static IntPtr id_toJSON;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/simple/GameSessionMetric", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (GameSessionMetric); }
        }

        internal GameSessionMetric (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(JLcom/lansavan/core/data/consts/StartSessionEvent;JLcom/lansavan/core/data/consts/EndSessionEvent;J)V", "")]
        public GameSessionMetric (long p0, StartSessionEvent p1, long p2, EndSessionEvent p3, long p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Argument order follows FullSignature: p0, p2 and p4 fill the three J slots, and p1
            // and p3 fill the two event slots. Reordering either side shifts every value into the
            // wrong slot.
            var args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4) };
            if (GetType () != typeof (GameSessionMetric)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), FullSignature, args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, FullSignature, args);
                return;
            }

            // The ID is cached after the first lookup, so the long signature string is resolved
            // only once per process.
            if (id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_JLcom_lansavan_core_data_consts_EndSessionEvent_J == IntPtr.Zero)
                id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_JLcom_lansavan_core_data_consts_EndSessionEvent_J = JNIEnv.GetMethodID (class_ref, "<init>", FullSignature);
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_JLcom_lansavan_core_data_consts_EndSessionEvent_J, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_JLcom_lansavan_core_data_consts_EndSessionEvent_J, args);
        }

        [Register(".ctor", "(JLcom/lansavan/core/data/consts/StartSessionEvent;Lcom/lansavan/core/data/consts/EndSessionEvent;)V", "")]
        public GameSessionMetric (long p0, StartSessionEvent p1, EndSessionEvent p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Three arguments in ShortSignature order: the long p0, then the start event, then the
            // end event.
            var args = new JValue[] { new JValue (p0), new JValue (p1), new JValue (p2) };
            if (GetType () != typeof (GameSessionMetric)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), ShortSignature, args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, ShortSignature, args);
                return;
            }

            if (id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_Lcom_lansavan_core_data_consts_EndSessionEvent_ == IntPtr.Zero)
                id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_Lcom_lansavan_core_data_consts_EndSessionEvent_ = JNIEnv.GetMethodID (class_ref, "<init>", ShortSignature);
            // As in the other constructor, the allocated object is bound to this wrapper before
            // its Java constructor runs.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_Lcom_lansavan_core_data_consts_EndSessionEvent_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JLcom_lansavan_core_data_consts_StartSessionEvent_Lcom_lansavan_core_data_consts_EndSessionEvent_, args);
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public override Org.Json.JSONObject ToJSON ()
        {
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            // The call dispatches virtually on the Java object; TransferLocalRef gives the
            // returned JSONObject wrapper ownership of the result reference.
            IntPtr result = JNIEnv.CallObjectMethod (Handle, id_toJSON);
            return Java.Lang.Object.GetObject<Org.Json.JSONObject> (result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
