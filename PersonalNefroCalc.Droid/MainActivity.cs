/*
 * Android activity that hosts the Xamarin.Forms app. OnCreate adds console logging for unhandled
 * managed and Java exceptions, then initializes the LansaVan SDK and Forms. It then reads the
 * status bar height, initializes DeviceInfo, loads App, and sets up push handling and the app
 * rater. The back key is handed to Globals.RaiseBack instead of the default behaviour. The
 * assembly attribute registers the nested SQLite platform class with the Forms dependency service.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using SQLite.Net.Interop;
using PersonalNefroCalc.Utils;
using Com.Lansavan.Core;
using Android.Graphics;
using PersonalNefroCalc.Droid.Utils;
using System;
using Android.Widget;
using Com.Lansavan.Push;
using System.Collections.Generic;
using Java.Lang;
using Android.Runtime;


[assembly: Xamarin.Forms.Dependency (typeof (PersonalNefroCalc.Droid.MainActivity.SQLitePlatformAndroidRegister))]
namespace PersonalNefroCalc.Droid
{
	[Activity (Label = "PersonalNefroCalc",
		ScreenOrientation = ScreenOrientation.Portrait,
		ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
		Theme = "@style/Theme.Splash2",
		WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]

	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			// These handlers only write the exception to the console and do not stop the crash.
			AppDomain.CurrentDomain.UnhandledException += (object sender, UnhandledExceptionEventArgs args) => {
				Console.WriteLine (args.ExceptionObject.ToString ());
			};

			// Handled is not set here, so the Java-side exception still goes on after it is
			// logged.
			AndroidEnvironment.UnhandledExceptionRaiser += (object sender, RaiseThrowableEventArgs args) => {
				Console.WriteLine (args.Exception.ToString ());
			};

			base.OnCreate(bundle);
			LansaVan.Init(Android.App.Application.Context, "YOUR_LANSAVAN_APP_ID", "YOUR_LANSAVAN_SECRET");
			// The current default handler is kept in Default so it still runs after the message is
			// logged.
			Thread.DefaultUncaughtExceptionHandler = new UncaughtExceptionLogger { Default = Thread.DefaultUncaughtExceptionHandler };
			global::Xamarin.Forms.Forms.Init(this, bundle);

			// GetIdentifier returns 0 when the platform has no such dimension, and then
			// Globals.StatusBarHeight keeps its previous value.
			int resId = Resources.GetIdentifier ("status_bar_height", "dimen", "android");
			if(resId > 0)
				Globals.StatusBarHeight = Resources.GetDimensionPixelSize (resId);

			DeviceInfo.Init (WindowManager);
			// LoadApplication has to come after Forms.Init.
			LoadApplication(new App ());
			LansaVanPushManager.Init (Intent);
			LansaVanPushManager.SetPushListener (new PushListener ());

			AppRater.AppLaunched (this);
		}

		protected override void OnStop ()
		{
			base.OnStop ();
		}

		/// <summary>
		/// Base is not called, so the back key does not finish the activity; Globals.RaiseBack
		/// decides what happens.
		/// </summary>
		public override void OnBackPressed ()
		{
			Globals.RaiseBack ();
		}

		/// <summary>
		/// An empty subclass that lets the assembly Dependency attribute register the Android
		/// SQLite platform as an ISQLitePlatform.
		/// </summary>
		public class SQLitePlatformAndroidRegister : SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid, ISQLitePlatform
		{
		}

		/// <summary>
		/// All three callbacks are empty, so registration results and received notifications are
		/// ignored.
		/// </summary>
		private class PushListener : Java.Lang.Object, IPushListener {
			public void OnFailedToRegisteredForPushNotifications (string p0)
			{
			}

			public void OnPushNotificationsReceived (IDictionary<string, Java.Lang.Object> p0)
			{
			}

			public void OnRegisteredForPushNotifications (string p0)
			{
			}
		}

		/// <summary>
		/// OnCreate installs this as the process-wide Java uncaught-exception handler, chained in
		/// front of the previous one.
		/// </summary>
		private class UncaughtExceptionLogger : Java.Lang.Object, Thread.IUncaughtExceptionHandler {
			// The platform's handler, which ends the process, still runs after the log line.
			public Thread.IUncaughtExceptionHandler Default;

			public void UncaughtException (Thread thread, Throwable ex)
			{
				Console.WriteLine ("ERROR: " + ex.Message);
				if (Default != null)
					Default.UncaughtException (thread, ex);
			}
		}
	}
}
