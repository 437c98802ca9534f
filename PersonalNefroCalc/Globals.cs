/*
 * Builds app-wide state once: it takes settings, logging, system and device services from
 * DependencyService, restores or sets up the locale and first-run tutorial flag, and derives
 * screen scale factors from a 640x1136 design size. Pages read the scales, fonts and image heights
 * to place views, and the static Back and LocaleChanged events broadcast to subscribers with a
 * null sender.
 */
using System;
using System.Collections.Generic;
using PersonalNefroCalc.Data;
using PersonalNefroCalc.Lang;
using PersonalNefroCalc.Logic;
using PersonalNefroCalc.Utils;
using Xamarin.Forms;

namespace PersonalNefroCalc
{
	public class Globals
	{
		private readonly Dictionary<string, double> _imageHeights;

		public Globals()
		{
			Engine = new Engine();

			AppSettings = DependencyService.Get<ISettings>();
			StatLog = DependencyService.Get<IStatLog>();
			Data = new Data.Data();

			SystemInfo = DependencyService.Get<ISystemInfo>();
			// A missing locale is filled from the system locale, normalised through Language and
			// saved; a saved one is pushed back into SystemInfo so both agree.
			string locale = AppSettings.GetString("locale");
			if (locale == null)
			{
				locale = SystemInfo.CurrentLocale;
				locale = Language.GetByLocaleOrDefault(locale).Locale;
				AppSettings.Put("locale", locale);
			}
			else
			{
				SystemInfo.CurrentLocale = locale;
			}

			// The "first" key only marks that startup has run once, so the tutorial is switched on
			// only at the very first launch.
			if (AppSettings.GetString("first") == null)
			{
				IsTutorialEnabled = true;
				AppSettings.Put("first", "false");
			}

			SourceWidth = 640;
			SourceHeight = 1136;
			var di = DependencyService.Get<IDeviceInfo>();
			// Without an IDeviceInfo the scale, Dpi and display fields keep their default of 0.
			if (di != null)
			{
				Dpi = di.Dpi;
				ScaleX = di.Width/(double) SourceWidth;
				// ScaleDpiX turns design pixels into layout units: a 1080-pixel-wide screen at Dpi
				// 3 gives ScaleX 1.6875 and ScaleDpiX 0.5625.
				ScaleDpiX = ScaleX/Dpi;
				ScaleY = di.Height/(double) SourceHeight;
				ScaleDpiY = ScaleY/Dpi;

				DisplayHeight = di.Height;
				DisplayWidth = di.Width;
			}

			// Fixed heights keyed by image file name; the relative layout code uses them to
			// correct the vertical offsets of these images.
			_imageHeights = new Dictionary<string, double>
			{
				{"sign_age", 64},
				{"sign_african_american", 58},
				{"sign_non_african_american", 60},
				{"sign_male", 61},
				{"sign_female", 60},
				{"sign_creatinine", 64},
				{"sign_mcq", 34},
				{"anchor", 50},
				{"color_bar", 19},
				{"green_galka", 53}
			};
		}

		public double GetImageHeight(string source)
		{
			return _imageHeights.ContainsKey(source) ? _imageHeights[source] : 0;
		}

		public double GetImageHeight(Image image)
		{
			// Only file-based sources are looked up; other sources and unlisted names give 0.
			var fileSource = image.Source as FileImageSource;
			if (fileSource != null) return GetImageHeight(fileSource.File);
			return 0;
		}

		public static double StatusBarHeight { get; set; }

		int _redirects = 0;
		public void AddRedirect()
		{
		}

		public int SourceWidth { get; private set; }

		public int SourceHeight { get; private set; }

		public int DisplayWidth { get; private set; }

		public int DisplayHeight { get; private set; }

		public double Dpi { get; private set; }

		public double ScaleX { get; private set; }

		public double ScaleDpiX { get; private set; }

		public double ScaleY { get; private set; }

		public double ScaleDpiY { get; private set; }

		public ISettings AppSettings { get; private set; }

		public static string AppRate_Title { get { return LocalizedResources.AppRate_Title; } }
		public static string AppRate_Text { get { return LocalizedResources.AppRate_Text; } }
		public static string AppRate_Button1 { get { return LocalizedResources.AppRate_Button1; } }
		public static string AppRate_Button2 { get { return LocalizedResources.AppRate_Button2; } }
		public static string AppRate_Button3 { get { return LocalizedResources.AppRate_Button3; } }

		public Engine Engine { get; private set; }

		public static event EventHandler Back;

		public static void RaiseBack()
		{
			if (Back != null) Back(null, EventArgs.Empty);
		}

		public static event EventHandler LocaleChanged;

		public static void RaiseLocaleChanged()
		{
			if (LocaleChanged != null) LocaleChanged(null, EventArgs.Empty);
		}

		public IStatLog StatLog { get; private set; }

		public ISystemInfo SystemInfo { get; private set; }

		internal Data.Data Data { get; private set; }

		public Font FontTitle
		{
			get { return _GetFont(22); }
		}

		public Font FontTutorial
		{
			get { return _GetFont(35); }
		}

		public Font FontText
		{
			get { return _GetFont(20); }
		}

		public Font FontButton
		{
			get { return _GetFont(34); }
		}

		public Font FontPicker
		{
			get { return _GetFont(26); }
		}

		public Font FontEditText
		{
			get { return _GetFont(23); }
		}

		/// <summary>
		/// Sizes are design pixels scaled by ScaleDpiX and rounded, so 22 at 0.5625 gives 12; iOS
		/// uses the system font, other platforms Tahoma.
		/// </summary>
		private Font _GetFont(int size)
		{
			if (Device.OS == TargetPlatform.iOS)
				return Font.SystemFontOfSize(Math.Round(size * ScaleDpiX));
			return Font.OfSize("Tahoma", Math.Round(size * ScaleDpiX));
		}

		public bool IsTutorialEnabled
		{
			// Stored as a string; any value other than "true", including none, reads as false.
			get { return AppSettings.GetString("tutorial") == "true"; }
			set { AppSettings.Put("tutorial", (value ? "true" : "false")); }
		}
	}
}
