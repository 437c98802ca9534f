/*
 * Forwards static calls from .NET to a Java entry class through JNI. Each method looks up its Java
 * method ID on first use and keeps it in its own static field. It then turns .NET strings into
 * Java local string references, calls the static Java method and deletes those references. Nothing
 * in these wrappers checks that Init ran before an event call.
 */
using System;
using Android.Runtime;
using Com.Lansavan.Core.Data.Metrics.Aggregated.Events;

namespace Com.Lansavan.Core {
    /// <summary>
    /// Entry point of the SDK: set up once with the app's key and secret, then custom events.
    /// </summary>
    [Register("com/lansavan/core/LansaVan", DoNotGenerateAcw = true)]
    public sealed class LansaVan : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        static IntPtr id_customEvent_Ljava_lang_String_;
        static IntPtr id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/LansaVan", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (LansaVan); }
        }

        internal LansaVan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static void Init (Android.Content.Context p0, string p1, string p2)
        {
            // IDs are cached per Java signature, which is why the two CustomEvent overloads keep
            // separate fields.
            if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
            // Strings get new local references that are deleted once the call returns. Otherwise
            // repeated calls would fill the JNI local reference table.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            // The context is passed by its existing Java handle, so no reference is created or
            // deleted for it.
            JNIEnv.CallStaticVoidMethod (class_ref, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
        }

        [Register("customEvent", "(Ljava/lang/String;)V", "")]
        public static void CustomEvent (string p0)
        {
            if (id_customEvent_Ljava_lang_String_ == IntPtr.Zero)
                id_customEvent_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "customEvent", "(Ljava/lang/String;)V");
            // A null name gives a zero handle, which reaches Java as null.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JNIEnv.CallStaticVoidMethod (class_ref, id_customEvent_Ljava_lang_String_, new JValue (native_p0));
            JNIEnv.DeleteLocalRef (native_p0);
        }

        [Register("customEvent", "(Ljava/lang/String;Lcom/lansavan/core/data/metrics/aggregated/events/CustomEventParams;)V", "")]
        public static void CustomEvent (string p0, CustomEventParams p1)
        {
            if (id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_ == IntPtr.Zero)
                id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_ = JNIEnv.GetStaticMethodID (class_ref, "customEvent", "(Ljava/lang/String;Lcom/lansavan/core/data/metrics/aggregated/events/CustomEventParams;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // The parameters object goes across by its own handle, so Java sees the same map that
            // StringParams filled.
            JNIEnv.CallStaticVoidMethod (class_ref, id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_, new JValue (native_p0), new JValue (p1));
            JNIEnv.DeleteLocalRef (native_p0);
        }
    }
}
