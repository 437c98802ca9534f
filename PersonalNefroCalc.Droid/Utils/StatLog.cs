/*
 * Reports usage events to the LansaVan analytics library. Methods wrap their string arguments as
 * named pairs with _Param and pass them to _Send. _Send attaches them as CustomEventParams when
 * there are any, and otherwise sends the bare event name. The three Rate methods record the
 * choices made in AppRater's dialog.
 */
using Com.Lansavan.Core;
using Com.Lansavan.Core.Data.Metrics.Aggregated.Events;
using Android.App;
using PersonalNefroCalc.Utils;

[assembly: Xamarin.Forms.Dependency (typeof (PersonalNefroCalc.Droid.Utils.StatLog))]
namespace PersonalNefroCalc.Droid.Utils
{
    /// <summary>
    /// Sends usage events to LansaVan; each public method maps to one event name.
    /// </summary>
    class StatLog : IStatLog
    {
        /// <summary>
        /// Plain pair holder, so that callers can pass any number of named string values through
        /// the params array.
        /// </summary>
        private class KeyValue
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
        private static KeyValue _Param(string key, string value)
        {
            return new KeyValue {
                Key = key,
                Value = value,
            };
        }
        private void _Send(string eventName, params KeyValue[] @params)
        {
            // Events without arguments use the overload that takes only the name, with no empty
            // parameter object.
            if(@params.Length > 0) {
                var p = new CustomEventParams();
                foreach(var kv in @params) {
                    // Each pair is stored under its key in the event's string parameters.
                    p.StringParams[kv.Key] = kv.Value;
                }
                LansaVan.CustomEvent(eventName, p);
            } else {
                LansaVan.CustomEvent(eventName);
            }
        }

        public void Calculate(string formulaName)
        {
            // The formula name is sent as given under the key "formulaName".
            _Send("Calculate", _Param("formulaName", formulaName));
        }

        public void LanguageChanged(string lang)
        {
            _Send("LanguageChanged", _Param("lang", lang));
        }

        public void Navigate(string page)
        {
            _Send("Navigate", _Param("page", page));
        }

        public void NavigateToWebsite()
        {
            _Send("NavigateToWebsite");
        }

        public void NewsFollowed(string id)
        {
            // NewsFollowed and NewsOpened both send the news id under the key "id", and only the
            // event name tells them apart.
            _Send("NewsFollowed", _Param("id", id));
        }

        public void NewsOpened(string id)
        {
            _Send("NewsOpened", _Param("id", id));
        }

        public void RateCancelled()
        {
            _Send("RateCancelled");
        }

        public void RateDelayed()
        {
            _Send("RateDelayed");
        }

        public void RateFollowed()
        {
            _Send("RateFollowed");
        }

        /// <summary>
        /// Tutorial events carry no parameters; only the event name is recorded.
        /// </summary>
        public void TutorialFinished()
        {
            _Send("TutorialFinished");
        }

        public void TutorialRestarted()
        {
            _Send("TutorialRestarted");
        }
    }
}
