/*
 * Mirrors five string constants of a Java class as C# constants and lets C# create new instances
 * of that class or wrap existing Java references through JNI. C# inlines const values into calling
 * code at compile time, so reading a constant makes no JNI call. The Java class is looked up only
 * when an instance is created or wrapped.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Consts
{
	[global::Android.Runtime.Register ("com/lansavan/core/data/consts/RequestParams", DoNotGenerateAcw=true)]
	public class RequestParams : global::Java.Lang.Object {


		/// <summary>
		/// JNI method ID of the Java no-argument constructor. It stays zero until the first direct
		/// RequestParams construction looks it up, and is reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='RequestParams']/field[@name='F']"
		[Register ("F")]
		public const string F = "f";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='RequestParams']/field[@name='ID']"
		[Register ("ID")]
		public const string Id = "id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='RequestParams']/field[@name='PREV']"
		[Register ("PREV")]
		public const string Prev = "prev";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='RequestParams']/field[@name='SECRET']"
		[Register ("SECRET")]
		public const string Secret = "s";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='RequestParams']/field[@name='UID']"
		[Register ("UID")]
		public const string Uid = "uid";

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets the lookup store its result there, so
				// ThresholdClass and the constructor share one class reference.
				return JNIEnv.FindClass ("com/lansavan/core/data/consts/RequestParams", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RequestParams); }
		}

		protected RequestParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='RequestParams']/constructor[@name='RequestParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RequestParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java object is built from the subclass's own registered
				// Java type rather than from class_ref, so the Java side sees the subclass and can
				// call back into its overrides.
				if (GetType () != typeof (RequestParams)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is resolved only on this direct-type path, because the
				// subclass path above passes a signature string instead of an ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
