/*
 * Main screen: fits five navigation buttons to the bottom of the display and, when enough room
 * remains under the header, a news panel. Each NavigateButton reports its target page type through
 * NavigateRequested.
 */
using System;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Lang;
using Xamarin.Forms;

namespace PersonalNefroCalc.Pages
{
	public class MainPage : BaseMainPage
	{
		public bool IsNewsVisible { get; private set; }

		public MainPage() : base()
		{
			Title = "MainPage";
			NavigationPage.SetHasNavigationBar(this, false);
		}

		protected override void InitInternal(PreciseLayout rl)
		{
			var buttonsHeight = 659 * App.Globals.ScaleX; // по логотипу
			// Values are in device pixels, since PreciseLayout divides y and heights by Dpi; at
			// ScaleX 1.6875 on a 1920-high screen with no status bar, buttonsY is about 808 and
			// the news gap about 460, so news shows.
			var buttonsY = App.Globals.DisplayHeight - buttonsHeight - Globals.StatusBarHeight;
			var headerHeight = 203 * App.Globals.ScaleX;
			var newsHeight = buttonsY - headerHeight - 5;
			if (newsHeight > 120)
			{
				IsNewsVisible = true;
				_ShowNews(rl, headerHeight, buttonsY);
			}

			// Rows step by 164 scaled pixels with 159-high buttons; the last row holds two
			// half-width buttons at x 4 and 323.
			rl.AddChild(new NavigateButton<CKDPage>(t =>
			{
				NavigateRequested(t);
			}, "button_ckd_epi"), 4, buttonsY, 632, 159*App.Globals.ScaleX);

			rl.AddChild(new NavigateButton<MayoPage>(t =>
			{
				NavigateRequested(t);
			}, "button_mayo"), 4, buttonsY + 164*App.Globals.ScaleX, 632, 159 * App.Globals.ScaleX);

			rl.AddChild(new NavigateButton<MdrdPage>(t =>
			{
				NavigateRequested(t);
			}, "button_mdrd"), 4, buttonsY + 164 * App.Globals.ScaleX * 2, 632, 159 * App.Globals.ScaleX);

			rl.AddChild(new NavigateButton<HBPPage>(t =>
			{
				NavigateRequested(t);
			}, LocalizedResources.MainPage_hbp), 4, buttonsY + 164 * App.Globals.ScaleX * 3, 313, 163*App.Globals.ScaleX);

			rl.AddChild(new NavigateButton<SKFPage>(t =>
			{
				NavigateRequested(t);
			}, LocalizedResources.MainPage_skf), 323, buttonsY + 164 * App.Globals.ScaleX * 3, 313, 163 * App.Globals.ScaleX);
		}

		private async void _ShowNews(PreciseLayout rl, double headerHeight, double buttonsY)
		{
			var newsControl = new NewsControl();
			var activityIndicator = new ActivityIndicator();
			rl.AddChild(newsControl, 4, headerHeight, 632, buttonsY - headerHeight - 5);
			newsControl.SetNews(App.Globals.Data.GetSavedNews());

			// Saved news shows first; only when online and a download is due is the area covered
			// by a spinner until fresh news replaces it.
			if (App.Globals.SystemInfo.IsInternetConnected && App.Globals.Data.ShouldDownloadNews)
			{
				rl.AddChild(activityIndicator, 4, headerHeight - 5, 632, buttonsY - headerHeight);
				activityIndicator.BackgroundColor = Color.FromHex("CCCCCCCC");
				activityIndicator.IsRunning = true;
				var news = await App.Globals.Data.DownloadAndSaveNewsAsync();
				newsControl.SetNews(news);
				rl.Children.Remove(activityIndicator);
			}
		}

		/// <summary>
		/// Must be assigned before any button is tapped, as the buttons invoke it directly.
		/// </summary>
		public Action<Type> NavigateRequested;
	}

	public class NavigateButton<T> : ResponsiveButton where T : class, new()
	{
		readonly Action<Type> _navigate; 

		public NavigateButton(Action<Type> navigate, string source) : base(source)
		{
			_navigate = navigate;
			Tap += _OnTapped;
		}

		void _OnTapped(object s, EventArgs e)
		{
			// Passes typeof(T) to the callback; T itself is not instantiated here.
			_navigate(typeof(T));
		}
	}
}
