/*
 * Decides on each launch whether to show a rate-the-app dialog and keeps its state in the
 * "apprater" shared preferences. AppLaunched counts launches, records the first launch time and
 * opens ShowRateDialog once the count reaches five. It hands over its own editor so that the
 * buttons can store the user's choice. The first and third buttons set a flag that stops all later
 * prompts. The second resets the count, so the prompt returns after five more launches. Each
 * button also logs the choice through the app's statistics service.
 */
using System;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;

namespace PersonalNefroCalc.Droid.Utils
{
    public class AppRater
    {
        const string APP_TITLE = "PersonalNefroCalc";
        const string APP_PNAME = "com.eat.android.personalnefrocalc";
        const int DAYS_UNTIL_PROMPT = 0;
        const int LAUNCHES_UNTIL_PROMPT = 5;

        public static void AppLaunched(Context mContext)
        {
            var prefs = mContext.GetSharedPreferences("apprater", FileCreationMode.Private);
            // Once the user has rated or declined, nothing is counted or shown again.
            if (prefs.GetBoolean("dontshowagain", false)) { return ; }

            var editor = prefs.Edit();

            // Increment launch counter
            long launch_count = prefs.GetLong("launch_count", 0) + 1;
            editor.PutLong("launch_count", launch_count);

            // Get date of first launch
            long date_firstLaunch = prefs.GetLong("date_firstlaunch", 0);
            // Zero means no first-launch time is stored yet, so the current local time in ticks is
            // saved.
            if (date_firstLaunch == 0)
            {
                var time = System.DateTime.Now;
                date_firstLaunch = time.Ticks;
                editor.PutLong("date_firstlaunch", date_firstLaunch);
            }

            if (launch_count >= LAUNCHES_UNTIL_PROMPT)
            {
                // The stored time comes from this or an earlier launch, so this holds unless the
                // clock moved back, and in practice the launch count alone decides.
                if (System.DateTime.Now.Ticks >= date_firstLaunch)
                {
                    ShowRateDialog(mContext, editor);
                }
            }

            // Dialog.Show does not block, so this commits before any button is pressed: on the
            // fifth launch launch_count 5 is saved, and a later click commits again through the
            // same editor.
            editor.Commit();
        }

        public static void ShowRateDialog(Context mContext, ISharedPreferencesEditor editor)
        {
            var dialog = new Dialog(mContext);
            dialog.SetTitle(string.Format(Globals.AppRate_Title, APP_TITLE));

            LinearLayout ll = new LinearLayout(mContext);
            ll.Orientation = Orientation.Vertical;

            TextView tv = new TextView(mContext);
            tv.Text = string.Format(Globals.AppRate_Text, APP_TITLE);
            // SetWidth takes pixels, not density-independent units.
            tv.SetWidth(240);
            tv.SetPadding(4, 0, 4, 10);
            ll.AddView(tv);

            Button b1 = new Button(mContext);
            b1.Text = string.Format(Globals.AppRate_Button1, APP_TITLE);
            b1.Click += (s, e) =>
            {
                App.Globals.StatLog.RateFollowed();
                if (editor != null) {
                    editor.PutBoolean("dontshowagain", true); editor.Commit();
                }
                // The market: URI opens this package's store listing in a store app.
                mContext.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + APP_PNAME)));
                dialog.Dismiss();
            };
            ll.AddView(b1);

            Button b2 = new Button(mContext);
            b2.Text = Globals.AppRate_Button2;
            b2.Click += (s, e) =>
            {
                App.Globals.StatLog.RateDelayed();
                if (editor != null) {
                    // The 0 replaces the count put earlier in this editor, so the next prompt
                    // comes when the count again reaches five.
                    editor.PutLong("launch_count", 0); editor.Commit();
                }
                dialog.Dismiss();
            };
            ll.AddView(b2);

            Button b3 = new Button(mContext);
            b3.Text = Globals.AppRate_Button3;
            b3.Click += (s, e) =>
            {
                App.Globals.StatLog.RateCancelled();
                if (editor != null) {
                    editor.PutBoolean("dontshowagain", true); editor.Commit();
                }
                dialog.Dismiss();
            };
            ll.AddView(b3);

            dialog.SetContentView(ll);
            dialog.Show();
        }
    }
}
