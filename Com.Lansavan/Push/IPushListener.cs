/*
 * Binds a Java listener interface with three void callbacks: two take a Java String and one takes
 * a HashMap. The invoker class named in the attribute wraps Java implementations, and managed
 * implementations can be handed to Java.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Com.Lansavan.Push {

	/// <summary>
	/// Generated from 'com/lansavan/push/PushListener.java', Java package 'com/lansavan/push'.
	/// <para>Original class declaration: public interface PushListener</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/lansavan/push/PushListener", "", "Com.Lansavan.Push.IPushListenerInvoker")]
	public interface IPushListener : IJavaObject {

		#region "java method declarations"

		/// <summary>
		/// Java passes one String here. The method name keeps the Java spelling exactly.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onFailedToRegisteredForPushNotifications", "(Ljava/lang/String;)V", "GetOnFailedToRegisteredForPushNotifications_Ljava_lang_String_Handler:Com.Lansavan.Push.IPushListenerInvoker, LansaVan.Android")]
		void OnFailedToRegisteredForPushNotifications (string p0);

		/// <summary>
		/// The Java HashMap arrives as an IDictionary keyed by string. Its values stay
		/// Java.Lang.Object, so implementers convert each value themselves.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onPushNotificationsReceived", "(Ljava/util/HashMap;)V", "GetOnPushNotificationsReceived_Ljava_util_HashMap_Handler:Com.Lansavan.Push.IPushListenerInvoker, LansaVan.Android")]
		void OnPushNotificationsReceived (IDictionary<string, Java.Lang.Object> p0);

		/// <summary>
		/// This callback uses the same String-only signature as the failure callback, so only the
		/// method name separates them.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onRegisteredForPushNotifications", "(Ljava/lang/String;)V", "GetOnRegisteredForPushNotifications_Ljava_lang_String_Handler:Com.Lansavan.Push.IPushListenerInvoker, LansaVan.Android")]
		void OnRegisteredForPushNotifications (string p0);

		#endregion

	}
}
