/*
 * Gives .NET a typed wrapper for a Java network request class, with no callable members. The JNI
 * class reference is found by name and cached on first use. Instances only wrap existing Java
 * references.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Network {
    [Register("com/lansavan/core/network/Request", DoNotGenerateAcw = true)]
    public class Request : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/network/Request", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (Request); }
        }

        protected Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
