/*
 * Wraps the Java broadcast receiver com/lansavan/push/logic/GcmBroadcastReceiver for .NET through
 * JNI. The Java class's static TAG field is read and written through Tag, and a no-argument
 * constructor creates the Java peer. OnReceive is dispatched in both directions. Java calls into
 * .NET through the delegate that
 * GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler returns, which unwraps the
 * arguments and calls the virtual OnReceive. The .NET OnReceive calls back into the Java method.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Com.Lansavan.Push.Logic;

namespace Com.Lansavan.Push.Logic {
    [Register("com/lansavan/push/logic/GcmBroadcastReceiver", DoNotGenerateAcw=true)]
    public class GcmBroadcastReceiver : BroadcastReceiver
    {
		/// <summary>
		/// Cached JNI ID of the static Java field "TAG", filled on first access by either accessor.
		/// </summary>
		static IntPtr TAG_jfieldId;

		[Register ("TAG")]
		public static string Tag {
			get {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TAG_jfieldId);
				return JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// The temporary Java string's local reference is deleted after the store; the
				// static field keeps the string reachable.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, TAG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/push/logic/GcmBroadcastReceiver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GcmBroadcastReceiver); }
		}

		/// <summary>
		/// Wraps a Java receiver that already exists instead of creating one; transfer says whether
		/// the wrapper owns the reference.
		/// </summary>
		protected GcmBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public GcmBroadcastReceiver ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// For a .NET subclass the Java instance is created from the subclass's own Java type
			// by its "()V" signature, not from this class's cached constructor ID, so the Java
			// peer matches the subclass.
			if (GetType () != typeof (GcmBroadcastReceiver)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact type reaches here: allocate with the cached constructor ID, take the
			// local reference as the handle, then run the constructor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached so the callback delegate is created once and stays referenced while Java may
		/// invoke it.
		/// </summary>
		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps
			// n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ in a delegate of the
			// four-pointer shape Java calls it with.
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// All three handles belong to the Java call frame, so DoNotTransfer leaves their
			// release to Java.
			GcmBroadcastReceiver __this = Java.Lang.Object.GetObject<GcmBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Context p0 = Java.Lang.Object.GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			Intent p1 = Java.Lang.Object.GetObject<Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a .NET override of OnReceive runs when Java delivers a
			// broadcast.
			__this.OnReceive (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override void OnReceive (Context p0, Intent p1)
		{
			if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");

			// For the exact type a virtual Java call is used. For a subclass such as MyReceiver
			// calling base.OnReceive, a virtual call would dispatch back into its own override and
			// recurse. The non-virtual call on ThresholdClass runs the Java class's own onReceive,
			// and that method ID is looked up on every such call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), new JValue (p0), new JValue (p1));
		}
	}
}
