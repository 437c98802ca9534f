/*
 * Exposes a Java enum class to .NET. The class reference is looked up by its JNI name on first use
 * and cached in java_class_handle. Instances are never created here; they only wrap Java
 * references that are handed in.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Consts
{
	[global::Android.Runtime.Register ("com/lansavan/core/data/consts/StartSessionEvent", DoNotGenerateAcw=true)]
	public sealed class StartSessionEvent : global::Java.Lang.Enum {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/core/data/consts/StartSessionEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StartSessionEvent); }
		}

		internal StartSessionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
