/*
 * Exposes the Java MetricConsts class to C#: two-letter string codes for each kind of metric, plus
 * a static String array field that is read and written through JNI on every access. The class
 * reference and the field and constructor IDs are looked up on first use and kept in static
 * fields, so later calls skip those lookups. Creating an instance also creates a matching Java
 * object and binds its handle to this wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics {
    [Register("com/lansavan/core/data/metrics/MetricConsts", DoNotGenerateAcw = true)]
    public class MetricConsts : Java.Lang.Object {
        /// <summary>
        /// Each Register name ties a constant to the Java field of that name. C# consts are copied
        /// into calling code at compile time, so a changed value only reaches callers once they are
        /// rebuilt, and it must be kept equal to the Java value by hand.
        /// </summary>
        [Register("Age")]
        public const string Age = "ag";
        [Register("ApplicationInfo")]
        public const string ApplicationInfo = "ai";
        [Register("ApplicationsList")]
        public const string ApplicationsList = "al";
        [Register("BannerClick")]
        public const string BannerClick = "bc";
        [Register("BannerShow")]
        public const string BannerShow = "bs";
        [Register("Cheater")]
        public const string Cheater = "ch";
        [Register("CurrencyAccrual")]
        public const string CurrencyAccrual = "ca";
        [Register("CustomEvent")]
        public const string CustomEvent = "ce";
        [Register("DeviceInfo")]
        public const string DeviceInfo = "di";
        [Register("FacebookInfo")]
        public const string FacebookInfo = "fb";
        [Register("GameSession")]
        public const string GameSession = "gs";
        [Register("Gender")]
        public const string Gender = "gr";
        [Register("InGamePurchase")]
        public const string InGamePurchase = "ip";
        [Register("Install")]
        public const string Install = "it";
        [Register("Location")]
        public const string Location = "cr";
        [Register("PushOpened")]
        public const string PushOpened = "po";
        [Register("PushReceived")]
        public const string PushReceived = "pr";
        [Register("PushToken")]
        public const string PushToken = "pt";
        [Register("RealPayment")]
        public const string RealPayment = "rp";
        [Register("SelfInfo")]
        public const string SelfInfo = "si";
        [Register("SocialConnect")]
        public const string SocialConnect = "sc";
        [Register("SocialPost")]
        public const string SocialPost = "sp";
        [Register("Tutorial")]
        public const string Tutorial = "tr";
        [Register("UserInfo")]
        public const string UserInfo = "ui";

        /// <summary>
        /// Stays zero until FastSendMetricsFieldId first runs, then holds the JNI field ID for the
        /// rest of the process.
        /// </summary>
        static IntPtr fastSendMetrics_jfieldId;
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor;

        static IntPtr FastSendMetricsFieldId {
            get {
                if (fastSendMetrics_jfieldId == IntPtr.Zero)
                    fastSendMetrics_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fastSendMetrics", "[Ljava/lang/String;");
                return fastSendMetrics_jfieldId;
            }
        }

        [Register("fastSendMetrics")]
        public static IList<string> FastSendMetrics {
            get {
                // Each read goes back to Java, so it sees whatever array the field holds at that
                // moment; TransferLocalRef hands the local reference to the returned wrapper to
                // release.
                IntPtr fieldId = FastSendMetricsFieldId;
                IntPtr array = JNIEnv.GetStaticObjectField (class_ref, fieldId);
                return JavaArray<string>.FromJniHandle (array, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr fieldId = FastSendMetricsFieldId;
                // Builds a new Java array from value and stores it in the static field, then drops
                // this method's local reference; the field itself keeps the array alive.
                IntPtr array = JavaArray<string>.ToLocalJniHandle (value);
                JNIEnv.SetStaticField (class_ref, fieldId, array);
                JNIEnv.DeleteLocalRef (array);
            }
        }

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/MetricConsts", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (MetricConsts); }
        }

        protected MetricConsts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public MetricConsts () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached to this instance, there is nothing left to
            // create.
            if (Handle != IntPtr.Zero)
                return;

            var args = new JValue[0];
            // A managed subclass is created from its own type, so the Java object matches the
            // runtime type rather than the base class.
            if (GetType () != typeof (MetricConsts)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V", args);
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // The handle is set before FinishCreateInstance runs the Java constructor, so the
            // managed peer is already bound if that constructor calls back into it.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, args);
        }
    }
}
