/*
 * Lets .NET event handlers receive push listener callbacks. An instance creates its own Java peer
 * object. When Java calls one of the three listener methods, the matching handler field, if set,
 * runs with the stored sender and an EventArgs that carries the single argument. The three
 * EventArgs classes only hold that argument and expose it as P0.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using System.Collections.Generic;
using Java.Lang;

namespace Com.Lansavan.Push {
    [Register("mono/com/lansavan/push/PushListenerImplementor")]
    internal sealed class IPushListenerImplementor : Java.Lang.Object, IPushListener
    {
	/// <summary>
	/// Passed as the sender to every handler, so subscribers see whatever object the creator
	/// supplied rather than this helper.
	/// </summary>
	object sender;
	public IPushListenerImplementor (object sender) 
		: base (
			Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/lansavan/push/PushListenerImplementor", "()V"),
			Android.Runtime.JniHandleOwnership.TransferLocalRef)
	{
		// The base call only starts the Java object. Finishing it here runs its Java constructor
		// now that the handle is set.
		Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
		this.sender = sender;
	}

        public System.EventHandler<FailedToRegisteredForPushNotificationsEventArgs> OnFailedToRegisteredForPushNotificationsHandler;
        public void OnFailedToRegisteredForPushNotifications (string p0)
        {
            // The field is copied first, so a handler removed on another thread between the check
            // and the call cannot lead to a call on null.
            var __h = OnFailedToRegisteredForPushNotificationsHandler;
            if (__h != null)
            	__h (sender, new FailedToRegisteredForPushNotificationsEventArgs (p0));
        }

        public System.EventHandler<PushNotificationsReceivedEventArgs> OnPushNotificationsReceivedHandler;
        public void OnPushNotificationsReceived (System.Collections.Generic.IDictionary<string, Java.Lang.Object> p0)
        {
            var __h = OnPushNotificationsReceivedHandler;
            if (__h != null)
            	__h (sender, new PushNotificationsReceivedEventArgs (p0));
        }

        public System.EventHandler<RegisteredForPushNotificationsEventArgs> OnRegisteredForPushNotificationsHandler;
        public void OnRegisteredForPushNotifications (string p0)
        {
            var __h = OnRegisteredForPushNotificationsHandler;
            if (__h != null)
            	__h (sender, new RegisteredForPushNotificationsEventArgs (p0));
        }

	/// <summary>
	/// True only when all three handler fields are null. A null value throws.
	/// </summary>
	internal static bool __IsEmpty (IPushListenerImplementor value)
	{
		return value.OnFailedToRegisteredForPushNotificationsHandler == null && value.OnPushNotificationsReceivedHandler == null && value.OnRegisteredForPushNotificationsHandler == null;
	}
    }
}

namespace Com.Lansavan.Push {
	public class FailedToRegisteredForPushNotificationsEventArgs : global::System.EventArgs {
		public FailedToRegisteredForPushNotificationsEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}

	public class PushNotificationsReceivedEventArgs : global::System.EventArgs {
		public PushNotificationsReceivedEventArgs (System.Collections.Generic.IDictionary<string, Java.Lang.Object> p0)
		{
			this.p0 = p0;
		}

		System.Collections.Generic.IDictionary<string, Java.Lang.Object> p0;
		public System.Collections.Generic.IDictionary<string, Java.Lang.Object> P0 {
			get { return p0; }
		}
	}

	public class RegisteredForPushNotificationsEventArgs : global::System.EventArgs {
		public RegisteredForPushNotificationsEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}
}
