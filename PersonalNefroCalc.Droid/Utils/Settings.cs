/*
 * Stores string and DateTime values in the "app" shared preferences, and each Put commits at once.
 * Dates are saved as longs from DateTime.ToBinary, which keeps the Kind with the ticks, and are
 * read back with FromBinary.
 */
using System;
using Android.Content;
using Android.App;
using PersonalNefroCalc.Utils;

[assembly: Xamarin.Forms.Dependency (typeof (PersonalNefroCalc.Droid.Utils.Settings))]
namespace PersonalNefroCalc.Droid.Utils
{
    class Settings : ISettings
    {
        private ISharedPreferences _prefs;
        public Settings()
        {
            _prefs = Application.Context.GetSharedPreferences("app", FileCreationMode.Private);
        }

        public string GetString(string key)
        {
            // Returns null when the key was never stored.
            return _prefs.GetString(key, null);
        }

        public void Put(string key, string value)
        {
            var editor = _prefs.Edit();
            editor.PutString(key, value);
            editor.Commit();
        }

        public DateTime GetDateTime(string key)
        {
            // -1 marks a missing key, which is returned as DateTime.MinValue so that callers can
            // test for it without an exception.
            long val = _prefs.GetLong(key, -1);
            if(val == -1)
            {
                return DateTime.MinValue;
            }
            return DateTime.FromBinary(val);
        }
        public void Put(string key, DateTime value)
        {
            var editor = _prefs.Edit();
            editor.PutLong(key, value.ToBinary());
            editor.Commit();
        }
    }
}
