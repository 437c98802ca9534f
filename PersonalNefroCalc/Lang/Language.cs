using System;
using System.Linq;

namespace PersonalNefroCalc.Lang
{
	/// <summary>
	/// A language the app has strings for; the neutral resources are English.
	/// </summary>
	public class Language
	{
		public static readonly Language English = new Language("en");

		private static readonly Language[] _languages = { English };

		private Language(string locale)
		{
			Locale = locale;
		}

		public string Locale { get; private set; }

		/// <summary>
		/// Matches a locale such as "en-US" by its language part; one without strings gives English.
		/// </summary>
		public static Language GetByLocaleOrDefault(string locale)
		{
			var lang = (locale ?? string.Empty).Split('-', '_')[0];
			return _languages.FirstOrDefault(l => string.Equals(l.Locale, lang, StringComparison.OrdinalIgnoreCase)) ?? English;
		}
	}
}
