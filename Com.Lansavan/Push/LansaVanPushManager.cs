/*
 * Exposes the Java class com/lansavan/push/LansaVanPushManager to .NET by calling its static
 * members through JNI. Each member looks up its JNI field or method ID once, caches it in a static
 * field and reuses it afterwards, and all of them reach the class through class_ref, which caches
 * the class handle in java_class_handle. The three events share one listener implementor held in
 * weak_implementor_SetPushListener. Adding a handler to any of them creates or reuses that
 * implementor and hands it to SetPushListener. Removing handlers detaches them, and once the
 * implementor has none left the Java listener is cleared by passing null.
 */
using System;
using Android.Runtime;
using Com.Lansavan.Push.Logic;
using Android.Content;
using Android.OS;

namespace Com.Lansavan.Push {
	[Register ("com/lansavan/push/LansaVanPushManager", DoNotGenerateAcw=true)]
	public sealed class LansaVanPushManager : Java.Lang.Object {

		/// <summary>
		/// Cached JNI ID of the static Java field "senderId"; zero until SenderId is first read or
		/// written.
		/// </summary>
		static IntPtr senderId_jfieldId;

		[Register ("senderId")]
		protected static string SenderId {
			get {
				// Both accessors share this lazy lookup, so whichever runs first fills the cache
				// for the other.
				if (senderId_jfieldId == IntPtr.Zero)
					senderId_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "senderId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, senderId_jfieldId);
				// TransferLocalRef lets the local reference returned by the field read be released
				// once the value has been copied into a .NET string.
				return JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (senderId_jfieldId == IntPtr.Zero)
					senderId_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "senderId", "Ljava/lang/String;");
				// A temporary Java string is created, stored into the static field, then its local
				// reference is deleted; the field keeps the Java string reachable, so deleting the
				// local reference only frees the temporary handle.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, senderId_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Class handle filled by JNIEnv.FindClass on the first use of class_ref and reused on
		/// every later call.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/push/LansaVanPushManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LansaVanPushManager); }
		}

		/// <summary>
		/// Wraps a Java instance that already exists; transfer states whether this wrapper takes
		/// over the given reference.
		/// </summary>
		internal LansaVanPushManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public LansaVanPushManager ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (LansaVanPushManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Allocates the Java object with the cached no-argument constructor ID, adopts its
			// local reference as this wrapper's handle, then runs the constructor on it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getDeviceId;
		public static string DeviceId {
			[Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler")]
			get {
				if (id_getDeviceId == IntPtr.Zero)
					id_getDeviceId = JNIEnv.GetStaticMethodID (class_ref, "getDeviceId", "()Ljava/lang/String;");
				// Invokes the static Java getDeviceId each time the property is read; the value is
				// not cached on the .NET side.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_init_Landroid_content_Intent_;
		[Register ("init", "(Landroid/content/Intent;)V", "")]
		public static void Init (Intent p0)
		{
			if (id_init_Landroid_content_Intent_ == IntPtr.Zero)
				id_init_Landroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Intent;)V");
			// The Intent is passed as a JValue wrapping its Java handle.
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_Landroid_content_Intent_, new JValue (p0));
		}

		static IntPtr id_setIntent_Landroid_content_Intent_;
		[Register ("setIntent", "(Landroid/content/Intent;)V", "")]
		public static void SetIntent (Intent p0)
		{
			if (id_setIntent_Landroid_content_Intent_ == IntPtr.Zero)
				id_setIntent_Landroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "setIntent", "(Landroid/content/Intent;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setIntent_Landroid_content_Intent_, new JValue (p0));
		}

		static IntPtr id_setPushListener_Lcom_lansavan_push_PushListener_;
		[Register ("setPushListener", "(Lcom/lansavan/push/PushListener;)V", "")]
		public static void SetPushListener (IPushListener p0)
		{
			if (id_setPushListener_Lcom_lansavan_push_PushListener_ == IntPtr.Zero)
				id_setPushListener_Lcom_lansavan_push_PushListener_ = JNIEnv.GetStaticMethodID (class_ref, "setPushListener", "(Lcom/lansavan/push/PushListener;)V");
			// The listener goes to Java as a JValue wrapping its Java peer; passing null is how
			// the event removers clear it.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setPushListener_Lcom_lansavan_push_PushListener_, new JValue (p0));
		}

		/// <summary>
		/// Shared by all three events, so they register a single Java listener between them;
		/// because the reference is weak, once the implementor has been collected the next add
		/// creates a new one.
		/// </summary>
		WeakReference weak_implementor_SetPushListener;

		public event EventHandler<FailedToRegisteredForPushNotificationsEventArgs> FailedToRegisteredForPushNotifications 
		{
			add
			{
				// Reuses the live implementor, or creates one with
				// __CreateIPushListenerImplementor and registers it through SetPushListener, then
				// attaches value to its failure handler.
				Java.Interop.EventHelper.AddEventHandler<IPushListener, IPushListenerImplementor>(
						ref (weak_implementor_SetPushListener), 
						__CreateIPushListenerImplementor,
						SetPushListener,
						(__h) => __h.OnFailedToRegisteredForPushNotificationsHandler += value
				);
			}

			remove
			{
				// Detaches value; when IPushListenerImplementor.__IsEmpty reports no handlers
				// left, SetPushListener(null) clears the Java listener.
				Java.Interop.EventHelper.RemoveEventHandler<IPushListener, IPushListenerImplementor> (
						ref (weak_implementor_SetPushListener),
						IPushListenerImplementor.__IsEmpty,
						(__v) => SetPushListener (null),
						(__h) => __h.OnFailedToRegisteredForPushNotificationsHandler -= value
				);
			}
		}		

		public event EventHandler<PushNotificationsReceivedEventArgs> PushNotificationsReceived 
		{
			add
			{
				// Same shared implementor as the failure event; only the handler field it attaches
				// to differs.
				Java.Interop.EventHelper.AddEventHandler<IPushListener, IPushListenerImplementor>(
						ref (weak_implementor_SetPushListener), 
						__CreateIPushListenerImplementor,
						SetPushListener,
						(__h) => __h.OnPushNotificationsReceivedHandler += value
				);
			}

			remove
			{
				// Clears the Java listener only when this removal leaves the shared implementor
				// with no handlers for any of the three events.
				Java.Interop.EventHelper.RemoveEventHandler<IPushListener, IPushListenerImplementor> (
						ref (weak_implementor_SetPushListener),
						IPushListenerImplementor.__IsEmpty,
						(__v) => SetPushListener (null),
						(__h) => __h.OnPushNotificationsReceivedHandler -= value
				);
			}
		}

		public event EventHandler<RegisteredForPushNotificationsEventArgs> RegisteredForPushNotifications 
		{
			add
			{
				// Attaches to the same implementor, so registering here after another event does
				// not call SetPushListener a second time while the implementor is alive.
				Java.Interop.EventHelper.AddEventHandler<IPushListener, IPushListenerImplementor>(
						ref (weak_implementor_SetPushListener), 
						__CreateIPushListenerImplementor,
						SetPushListener,
						(__h) => __h.OnRegisteredForPushNotificationsHandler += value
				);
			}

			remove
			{
				Java.Interop.EventHelper.RemoveEventHandler<IPushListener, IPushListenerImplementor> (
						ref (weak_implementor_SetPushListener),
						IPushListenerImplementor.__IsEmpty,
						(__v) => SetPushListener (null),
						(__h) => __h.OnRegisteredForPushNotificationsHandler -= value
				);
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler; it hands this manager to the new implementor.
		/// </summary>
		IPushListenerImplementor __CreateIPushListenerImplementor ()
		{
			return new IPushListenerImplementor (this);
		}

	}
}
