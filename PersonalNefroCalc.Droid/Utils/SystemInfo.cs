/*
 * Android implementation of ISystemInfo, registered for the Xamarin.Forms dependency service, that
 * reads the device locale, applies a culture to the calling thread, and checks network
 * connectivity.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.Net;

using Android.App;
using Android.Content;
using Java.Util;
using PersonalNefroCalc.Utils;

[assembly: Xamarin.Forms.Dependency (typeof (PersonalNefroCalc.Droid.Utils.SystemInfo))]
namespace PersonalNefroCalc.Droid.Utils {
    class SystemInfo : ISystemInfo {

        public string CurrentLocale {
            get {
                var locale = Locale.Default;
                // Java locales use underscores, so en_US becomes en-US, the form the setter's
                // CultureInfo accepts.
                return locale.ToString().Replace("_", "-");
            }

            set {
                var culture = new CultureInfo (value);
                // Only the calling thread's cultures change.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        public bool IsInternetConnected {
            get {
                var cm = (ConnectivityManager)Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
                NetworkInfo networkInfo = cm.ActiveNetworkInfo;
                // A null ActiveNetworkInfo means there is no active network, so this returns
                // false.
                return (networkInfo != null && networkInfo.IsConnected);
            }
        }

    }
}
