/*
 * Checks the news feed. FeedServer serves an Atom feed built here, and the app saves and shows the
 * newest entries. On a restart on the same device, the saved news and the lastDownload setting
 * decide whether to fetch again. Requests counts fetches, and setting Feed to null makes the
 * server answer 404.
 */
using System;
using System.Linq;
using Android.App;
using PersonalNefroCalc.Controls;
using UK.CO.Jasonfry.Android.Tools.UI;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	public class NewsTests
	{
		/// <summary>
		/// An Atom feed with one entry for each (title, day of December) given.
		/// </summary>
		static string Feed(params (string Title, int Day)[] entries)
		{
			// Each entry's link is its title appended to a fixed address, so a tapped page can be
			// matched to its entry.
			return "<feed xmlns=\"http://www.w3.org/2005/Atom\">" + string.Concat(entries.Select(e =>
				"<entry><title>" + e.Title + "</title><link href=\"http://news.example/" + e.Title + "\"/><published>2026-12-" + e.Day.ToString("00") + "T10:00:00Z</published></entry>")) + "</feed>";
		}

		static NewsControl News()
		{
			return AppRun.Find<NewsControl>().Single();
		}

		static string[] Titles()
		{
			return News().NewsItems.Select(n => n.Title).ToArray();
		}

		[Fact]
		public void TheFeedIsFetchedAndTheNewestFiveAreSavedShownAndOpenedByTap()
		{
			FeedServer.Feed = Feed(("a", 1), ("b", 2), ("c", 3), ("d", 4), ("e", 5), ("f", 6), ("g", 7));
			AppRun.Start();
			AppRun.WaitFor(() => News().NewsItems.Count == 5);

			// Of seven entries only the five newest are kept, newest first.
			Assert.Equal(new[] { "g", "f", "e", "d", "c" }, Titles());
			Assert.Equal(5, App.Globals.Data.GetSavedNews().Count());

			var control = (Android.Views.ViewGroup) ((Android.Views.ViewGroup) AppRun.Renderer(News()).View).GetChildAt(0);
			// The swipe view's first child holds one page per news item; page 1 is the second
			// newest, f.
			var pages = (Android.Views.ViewGroup) ((SwipeView) control.GetChildAt(0)).GetChildAt(0);
			Assert.Equal(5, pages.ChildCount);
			pages.GetChildAt(1).PerformClick();
			Assert.Equal("http://news.example/f", Host.Opened.Last().Data.ToString());
		}

		[Fact]
		public void SavedNewsIsShownAndAFailedDownloadFallsBackToIt()
		{
			FeedServer.Feed = Feed(("a", 1), ("b", 2));
			AppRun.Start();
			AppRun.WaitFor(() => News().NewsItems.Count == 2);

			// A recent download: the saved news is shown and nothing is fetched.
			FeedServer.Feed = null;
			var requests = FeedServer.Requests;
			AppRun.Start(newDevice: false);
			Assert.Equal(new[] { "b", "a" }, Titles());
			// An unchanged count proves no download was tried while lastDownload was recent.
			Assert.Equal(requests, FeedServer.Requests);

			// Over an hour ago: the download is tried, fails, and the saved news stays.
			App.Globals.AppSettings.Put("lastDownload", DateTime.Now.AddMinutes(-61));
			AppRun.Start(newDevice: false);
			AppRun.WaitFor(() => FeedServer.Requests > requests);
			// The indicator going away marks the end of the failed download, so the titles are
			// checked only after it.
			AppRun.WaitFor(() => !AppRun.Find<Xamarin.Forms.ActivityIndicator>().Any());
			Assert.Equal(new[] { "b", "a" }, Titles());
		}

		[Fact]
		public void NewsIsDownloadedWhenTheTableIsEmptyOrTheLastDownloadIsOverAnHourOld()
		{
			FeedServer.Feed = Feed(("x", 1));
			AppRun.Start();
			AppRun.WaitFor(() => News().NewsItems.Count == 1);

			// 59 and 61 minutes fall on either side of the one-hour threshold.
			App.Globals.AppSettings.Put("lastDownload", DateTime.Now.AddMinutes(-59));
			Assert.False(App.Globals.Data.ShouldDownloadNews);
			App.Globals.AppSettings.Put("lastDownload", DateTime.Now.AddMinutes(-61));
			Assert.True(App.Globals.Data.ShouldDownloadNews);

			App.Globals.AppSettings.Put("lastDownload", DateTime.Now);
			using (var conn = App.Globals.Data.GetConnection())
				conn.DeleteAll<Data.NewsItem>();
			// An empty news table asks for a download even right after one.
			Assert.True(App.Globals.Data.ShouldDownloadNews);
		}

		[Fact]
		public void NewsOfTheSameDateIsOrderedByTitle()
		{
			FeedServer.Feed = Feed(("b", 3), ("a", 3), ("z", 1), ("c", 3));
			AppRun.Start();
			AppRun.WaitFor(() => News().NewsItems.Count == 4);
			// Entries are ordered by date, newest first, then by title: a, b and c share day 3,
			// and z on day 1 comes last.
			Assert.Equal(new[] { "a", "b", "c", "z" }, App.Globals.Data.GetSavedNews().Select(n => n.Title));
		}
	}
}
