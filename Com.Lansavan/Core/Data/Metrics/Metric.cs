/*
 * Abstract .NET view of a Java metric class. It resolves the Java class reference by JNI name once
 * and caches it, and it only wraps existing Java references. ToJSON is bound to the Java toJSON
 * method, and every concrete subclass must override it.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics {
    /// <summary>
    /// Base of the metrics the SDK stores and sends; each one turns itself into JSON.
    /// </summary>
    [Register("com/lansavan/core/data/metrics/Metric", DoNotGenerateAcw = true)]
    public abstract class Metric : Java.Lang.Object, IJSONable
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/Metric", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (Metric); }
        }

        protected Metric (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public abstract Org.Json.JSONObject ToJSON ();
    }
}
