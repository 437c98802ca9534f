/*
 * Launcher activity that shows the splash theme only while it starts MainActivity and closes
 * itself right away.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace PersonalNefroCalc.Droid {
    [Activity(MainLauncher = true, NoHistory = true, Theme = "@style/Theme.Splash")]
    public class SplashScreen : Android.App.Activity {
        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            var mainIntent = new Intent(this, typeof(MainActivity));
            StartActivity(mainIntent);
            // Finish, together with NoHistory, keeps the splash out of the back stack, so Back
            // from MainActivity never returns here.
            Finish();
        }
    }
}
