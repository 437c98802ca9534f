/*
 * Wraps the Java DeviceInfo metric, which can be built from a Context alone or from a Context plus
 * a string, and exposes its toJSON result. JNI looks up constructors by exact signature, so each
 * overload caches its own ID. Both constructor IDs and the toJSON ID start at zero and are filled
 * on first use.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics.Simple {
    [Register("com/lansavan/core/data/metrics/simple/DeviceInfo", DoNotGenerateAcw = true)]
    public sealed class DeviceInfo : Metric {
        internal static IntPtr java_class_handle;
        /// <summary>
        /// One cached ID per constructor overload; each is looked up only by the constructor that
        /// uses it.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
        static IntPtr id_ctor_Landroid_content_Context_;
        static IntPtr id_toJSON;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/simple/DeviceInfo", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (DeviceInfo); }
        }

        internal DeviceInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public DeviceInfo (Android.Content.Context p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The managed string is copied into a new Java string whose local reference this
            // constructor owns. That reference is deleted on both exit paths below, only after the
            // Java constructor has run.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            var args = new JValue[] { new JValue (p0), new JValue (native_p1) };
            if (GetType () != typeof (DeviceInfo)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;)V", args);
                // The delete comes after FinishCreateInstance because the Java constructor reads
                // the string through this reference.
                JNIEnv.DeleteLocalRef (native_p1);
                return;
            }

            if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, args);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public DeviceInfo (Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Follows the same creation steps as the two-argument constructor, but with no string
            // to convert and so no local reference to free.
            var args = new JValue[] { new JValue (p0) };
            if (GetType () != typeof (DeviceInfo)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", args);
                return;
            }

            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, args);
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public override Org.Json.JSONObject ToJSON ()
        {
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            // Each call invokes toJSON on the Java object; the returned wrapper owns the result
            // reference and releases it.
            IntPtr result = JNIEnv.CallObjectMethod (Handle, id_toJSON);
            return Java.Lang.Object.GetObject<Org.Json.JSONObject> (result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
