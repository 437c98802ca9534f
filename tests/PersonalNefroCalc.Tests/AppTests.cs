/*
 * Each test starts the app through AppRun and checks what follows: the first-start tutorial, the
 * rating dialog that depends on how many launches came before, settings kept across starts, the
 * SDK and push set-up of a launch, the event logged by a calculation and the fallback language. A
 * count of JNIEnv.Calls or Host.Dialogs is taken as a mark, so a test looks only at the calls or
 * dialogs that came after it. Starts with newDevice false keep the device, so what earlier starts
 * saved carries over.
 */
using System;
using System.Linq;
using Android.App;
using Android.Runtime;
using PersonalNefroCalc.Controls;
using Xamarin.Forms;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	public class AppTests
	{
		[Fact]
		public void TheTutorialShowsOnFirstStartAndClosingItEndsIt()
		{
			AppRun.Start();
			var mark = JNIEnv.Calls.Count;
			// The overlay can appear after Start returns, so the test waits for it before looking
			// it up.
			AppRun.WaitFor(() => AppRun.Find<TutorialOverlay>().Any());
			var overlay = AppRun.Find<TutorialOverlay>().Single();
			Assert.StartsWith("If in the field above the radio button", overlay.Children.OfType<Label>().Single().Text);

			AppRun.Tap(overlay.Children.OfType<ResponsiveTextButton>().Single().Children.OfType<ResponsiveImage>().First());

			Assert.Empty(AppRun.Find<TutorialOverlay>());
			Assert.False(App.Globals.IsTutorialEnabled);
			Assert.Contains(AppRun.CallsSince(mark), c => c.Name == "customEvent" && (string) c.Args[0] == "TutorialFinished");
			AppRun.Start(newDevice: false);
			System.Threading.Thread.Sleep(300);
			Assert.Empty(AppRun.Find<TutorialOverlay>());
		}

		/// <summary>
		/// Only dialogs shown after the mark count. SingleOrDefault gives null when no rating
		/// dialog came and throws if two did.
		/// </summary>
		static Dialog RateDialog(int mark)
		{
			return Host.Dialogs.Skip(mark).SingleOrDefault(d => d.Title == "Rate this app");
		}

		[Fact]
		public void TheFifthLaunchAsksForARatingAndItsFirstButtonOpensTheStore()
		{
			AppRun.Start();
			// With the first start, these make four launches on one device, and none of them
			// brings the dialog.
			for (int i = 2; i <= 4; i++)
				AppRun.Start(newDevice: false);
			Assert.Null(RateDialog(0));

			var mark = JNIEnv.Calls.Count;
			AppRun.Start(newDevice: false);
			AppRun.Click(RateDialog(0), "Use the app");

			Assert.Equal("market://details?id=com.eat.android.personalnefrocalc", Host.Opened.Single().Data.ToString());
			Assert.Contains(AppRun.CallsSince(mark), c => c.Name == "customEvent" && (string) c.Args[0] == "RateFollowed");

			// Having rated, the user is not asked again.
			var shown = Host.Dialogs.Count;
			AppRun.Start(newDevice: false);
			Assert.Null(RateDialog(shown));
		}

		[Fact]
		public void LaterStartsTheCountAgainAndNeverStopsAsking()
		{
			AppRun.Start();
			for (int i = 2; i <= 5; i++)
				AppRun.Start(newDevice: false);
			var mark = JNIEnv.Calls.Count;
			// The button with this text is logged as RateDelayed, and the dialog comes back on the
			// fifth start after it: the next four starts bring none, and the one after that does.
			AppRun.Click(RateDialog(0), "No (never again)");
			Assert.Contains(AppRun.CallsSince(mark), c => c.Name == "customEvent" && (string) c.Args[0] == "RateDelayed");

			var shown = Host.Dialogs.Count;
			for (int i = 1; i <= 4; i++)
				AppRun.Start(newDevice: false);
			Assert.Null(RateDialog(shown));
			AppRun.Start(newDevice: false);
			AppRun.Click(RateDialog(shown), "Rate app");
			Assert.Contains(AppRun.CallsSince(mark), c => c.Name == "customEvent" && (string) c.Args[0] == "RateCancelled");

			shown = Host.Dialogs.Count;
			// After "Rate app" is clicked, six more starts bring no dialog.
			for (int i = 1; i <= 6; i++)
				AppRun.Start(newDevice: false);
			Assert.Null(RateDialog(shown));
		}

		[Fact]
		public void SettingsKeepStringsAndDatesAcrossStarts()
		{
			AppRun.Start();
			var when = new DateTime(2026, 12, 14, 8, 30, 0, DateTimeKind.Local);
			App.Globals.AppSettings.Put("name", "value");
			App.Globals.AppSettings.Put("when", when);

			// This is the same device, so the values put in the previous start must still be
			// there.
			AppRun.Start(newDevice: false);

			Assert.Equal("value", App.Globals.AppSettings.GetString("name"));
			Assert.Equal(when, App.Globals.AppSettings.GetDateTime("when"));
			Assert.Equal(DateTime.MinValue, App.Globals.AppSettings.GetDateTime("missing"));
		}

		[Fact]
		public void TheStartInitialisesTheSdkAndPushWithTheLaunchIntentAndAListener()
		{
			var mark = JNIEnv.Calls.Count;
			var activity = AppRun.Start();
			var calls = AppRun.CallsSince(mark);

			var init = calls.Single(c => c.ClassName == "com/lansavan/core/LansaVan" && c.Name == "init");
			// The first argument of init is skipped, and the next two must be exactly these
			// strings.
			Assert.Equal(new object[] { "YOUR_LANSAVAN_APP_ID", "YOUR_LANSAVAN_SECRET" }, init.Args.Skip(1));
			var push = calls.Single(c => c.ClassName == "com/lansavan/push/LansaVanPushManager" && c.Name == "init");
			// The push manager must be given the same Java instance as the started activity's
			// launch intent.
			Assert.Same(JNIEnv.GetInstance(activity.Intent.Handle), push.Args[0]);
			var listener = calls.Single(c => c.Name == "setPushListener");
			Assert.Equal("PersonalNefroCalc/Droid/MainActivity+PushListener", ((JavaInstance) listener.Args[0]).ClassName);
		}

		[Fact]
		public void CalculatingIsLoggedWithTheFormulaName()
		{
			AppRun.Start();
			var mark = JNIEnv.Calls.Count;
			App.Globals.Engine.CalcFormula(new Logic.FormulaInput { FormulaType = Logic.FormulaType.MDRD, Age = 50, Creatinine = 1, IsMale = true });

			var call = AppRun.CallsSince(mark).Single(c => c.Name == "customEvent");
			Assert.Equal("Calculate", call.Args[0]);
			Assert.Equal("MDRD", NavigationTests.Params(call)["formulaName"]);
		}

		[Fact]
		public void ADeviceLocaleWithoutStringsFallsBackToEnglish()
		{
			AppRun.Start();
			Host.Run(() => System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE"));
			Host.Reset();
			// Passing newDevice false keeps Start from resetting the device again and setting the
			// culture back to the run's own, so the app sees de-DE.
			AppRun.Start(newDevice: false);
			Assert.Equal("de-DE", AppRun.OnMain(() => App.Globals.SystemInfo.CurrentLocale));
			Assert.Equal("en", App.Globals.AppSettings.GetString("locale"));
			// The en-AU locale resolves to the language whose Locale is en.
			Assert.Equal("en", Lang.Language.GetByLocaleOrDefault("en-AU").Locale);
		}
	}
}
