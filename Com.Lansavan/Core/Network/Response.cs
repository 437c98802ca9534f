/*
 * Gives .NET a typed wrapper for a Java network response class, with no members of its own. The
 * class reference is resolved by JNI name once and cached. Objects are made only around Java
 * references handed in.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Network {
    [Register("com/lansavan/core/network/Response", DoNotGenerateAcw = true)]
    public class Response : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/network/Response", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (Response); }
        }

        protected Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
