/*
 * Connects Java and .NET in both directions for the push listener interface. A Java object that
 * implements the listener is wrapped in this invoker, and its .NET methods forward through JNI
 * method IDs that each instance looks up on first use. In the other direction, the static n_
 * methods receive calls from Java, find the .NET object behind the Java handle and run its
 * interface method. Their delegates are created once and held in static fields so they stay alive.
 * Each instance owns a global class reference, which Dispose frees.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using System.Collections.Generic;
using Java.Lang;

namespace Com.Lansavan.Push {
	[Register ("com/lansavan/push/PushListener", DoNotGenerateAcw=true)]
	internal class IPushListenerInvoker : Java.Lang.Object, IPushListener {

		/// <summary>
		/// Resolved once when the type is first used and shared by all instances. It is only used
		/// to check that a handle implements the listener.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/lansavan/push/PushListener");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPushListenerInvoker); }
		}

		/// <summary>
		/// Per-instance global reference to the wrapped object's actual class, so method IDs are
		/// looked up on that class. Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		public static IPushListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IPushListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle of another Java type is refused before the base constructor takes it, so no
			// wrapper is ever built around the wrong object.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lansavan.push.PushListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion stops a second Dispose from deleting the same
			// global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the
			// constructor, then the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onFailedToRegisteredForPushNotifications_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the single cached delegate around the n_ method below. It is created only on the
		/// first request.
		/// </summary>
		static Delegate GetOnFailedToRegisteredForPushNotifications_Ljava_lang_String_Handler ()
		{
			if (cb_onFailedToRegisteredForPushNotifications_Ljava_lang_String_ == null)
				cb_onFailedToRegisteredForPushNotifications_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailedToRegisteredForPushNotifications_Ljava_lang_String_);
			return cb_onFailedToRegisteredForPushNotifications_Ljava_lang_String_;
		}

		static void n_OnFailedToRegisteredForPushNotifications_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java this and string are only borrowed, so DoNotTransfer leaves their references
			// with the Java caller.
			IPushListener __this = GetObject<IPushListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailedToRegisteredForPushNotifications (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFailedToRegisteredForPushNotifications_Ljava_lang_String_;
		public unsafe void OnFailedToRegisteredForPushNotifications (string p0)
		{
			// Method IDs are cached per instance because they come from this instance's own class
			// reference.
			if (id_onFailedToRegisteredForPushNotifications_Ljava_lang_String_ == IntPtr.Zero)
				id_onFailedToRegisteredForPushNotifications_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFailedToRegisteredForPushNotifications", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onFailedToRegisteredForPushNotifications_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onPushNotificationsReceived_Ljava_util_HashMap_;
#pragma warning disable 0169
		static Delegate GetOnPushNotificationsReceived_Ljava_util_HashMap_Handler ()
		{
			if (cb_onPushNotificationsReceived_Ljava_util_HashMap_ == null)
				cb_onPushNotificationsReceived_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPushNotificationsReceived_Ljava_util_HashMap_);
			return cb_onPushNotificationsReceived_Ljava_util_HashMap_;
		}

		static void n_OnPushNotificationsReceived_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPushListener __this = GetObject<IPushListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The dictionary wraps the Java HashMap itself, so handlers read the Java map rather
			// than a copy.
			System.Collections.Generic.IDictionary<string, Java.Lang.Object> p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPushNotificationsReceived (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPushNotificationsReceived_Ljava_util_HashMap_;
		public unsafe void OnPushNotificationsReceived (System.Collections.Generic.IDictionary<string, Java.Lang.Object> p0)
		{
			if (id_onPushNotificationsReceived_Ljava_util_HashMap_ == IntPtr.Zero)
				id_onPushNotificationsReceived_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "onPushNotificationsReceived", "(Ljava/util/HashMap;)V");
			// The dictionary becomes a local Java map reference only for the call and is freed
			// right after it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod (Handle, id_onPushNotificationsReceived_Ljava_util_HashMap_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onRegisteredForPushNotifications_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnRegisteredForPushNotifications_Ljava_lang_String_Handler ()
		{
			if (cb_onRegisteredForPushNotifications_Ljava_lang_String_ == null)
				cb_onRegisteredForPushNotifications_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRegisteredForPushNotifications_Ljava_lang_String_);
			return cb_onRegisteredForPushNotifications_Ljava_lang_String_;
		}

		static void n_OnRegisteredForPushNotifications_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPushListener __this = GetObject<IPushListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same handling as the failure callback: a borrowed string is read and handed to the
			// .NET listener.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRegisteredForPushNotifications (p0);
		}
#pragma warning restore 0169

		IntPtr id_onRegisteredForPushNotifications_Ljava_lang_String_;
		public unsafe void OnRegisteredForPushNotifications (string p0)
		{
			if (id_onRegisteredForPushNotifications_Ljava_lang_String_ == IntPtr.Zero)
				id_onRegisteredForPushNotifications_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onRegisteredForPushNotifications", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onRegisteredForPushNotifications_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
