/*
 * Checks the first start and a restart on the same device. The main page lists its page buttons in
 * order and shows the news, and the locale and tutorial state are stored and kept.
 */
using System.Linq;
using Android.App;
using PersonalNefroCalc.Pages;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartShowsTheMainPageWithItsButtonsAndStoresTheLocale()
		{
			AppRun.Start();

			var page = Assert.IsType<MainPage>(AppRun.CurrentPage);
			Assert.Equal(new[] { typeof(CKDPage), typeof(MayoPage), typeof(MdrdPage), typeof(HBPPage), typeof(SKFPage) },
				AppRun.Find<Controls.ResponsiveButton>().Select(b => b.GetType()).Where(t => t.IsGenericType).Select(t => t.GetGenericArguments()[0]));
			Assert.True(page.IsNewsVisible);
			Assert.Equal("en", App.Globals.AppSettings.GetString("locale"));
			Assert.True(App.Globals.IsTutorialEnabled);
			Assert.Equal(50, Globals.StatusBarHeight);
		}

		[Fact]
		public void SecondStartKeepsTheStoredLocaleAndTheTutorialState()
		{
			AppRun.Start();
			App.Globals.AppSettings.Put("locale", "en-GB");
			App.Globals.IsTutorialEnabled = false;

			AppRun.Start(newDevice: false);

			Assert.Equal("en-GB", App.Globals.AppSettings.GetString("locale"));
			// The stored locale also sets the culture of the main thread.
			Assert.Equal("en-GB", AppRun.OnMain(() => System.Threading.Thread.CurrentThread.CurrentCulture.Name));
			Assert.False(App.Globals.IsTutorialEnabled);
		}
	}
}
