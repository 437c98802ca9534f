/*
 * Wraps the Java ApplicationInfo metric, which is built from an Android Context, and returns its
 * JSON form by calling the Java toJSON method through a cached method ID.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Metrics.Simple {
    [Register("com/lansavan/core/data/metrics/simple/ApplicationInfo", DoNotGenerateAcw = true)]
    public sealed class ApplicationInfo : Metric {
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached ID of the (Context) constructor. It is zero until the first direct construction
        /// fills it in.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        static IntPtr id_toJSON;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/data/metrics/simple/ApplicationInfo", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (ApplicationInfo); }
        }

        internal ApplicationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public ApplicationInfo (Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The Context travels to Java as its JNI handle inside the JValue.
            var args = new JValue[] { new JValue (p0) };
            if (GetType () != typeof (ApplicationInfo)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", args);
                return;
            }

            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
            // The object is allocated and bound to this wrapper first; only then does the Java
            // constructor run with the Context.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, args);
        }

        [Register("toJSON", "()Lorg/json/JSONObject;", "")]
        public override Org.Json.JSONObject ToJSON ()
        {
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            // CallObjectMethod dispatches virtually, so whichever toJSON the Java object's class
            // defines is the one that runs; TransferLocalRef lets the JSONObject wrapper own and
            // release the returned reference.
            IntPtr result = JNIEnv.CallObjectMethod (Handle, id_toJSON);
            return Java.Lang.Object.GetObject<Org.Json.JSONObject> (result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
