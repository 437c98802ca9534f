using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Runtime;
using Android.Views;
using PersonalNefroCalc;
using PersonalNefroCalc.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PersonalNefroCalc.Tests
{
	/// <summary>
	/// Starts the app as the launcher does and acts on it as a user would: taps through the
	/// registered renderers, text typed into the entries, the back button.
	/// </summary>
	static class AppRun
	{
		static bool _started;

		static AppRun()
		{
			// The app waits for its downloads on pool threads, as on a phone; a test run starts it
			// many times over, so the pool starts with room for them.
			ThreadPool.SetMinThreads(64, 64);
		}
		static readonly System.Globalization.CultureInfo _culture = System.Globalization.CultureInfo.CurrentCulture;

		/// <summary>
		/// A start in a new app process; on a new device unless told otherwise. The app's static state
		/// is made anew as a new process would have it.
		/// </summary>
		public static MainActivity Start(bool newDevice = true)
		{
			// The work the app left running when the user left it ends with its process.
			Thread.Sleep(300);
			FeedServer.UseAsProxy();
			if (newDevice)
			{
				Host.Reset();
				Host.Run(() =>
				{
					System.Globalization.CultureInfo.CurrentCulture = _culture;
					System.Globalization.CultureInfo.CurrentUICulture = _culture;
				});
			}
			if (_started)
			{
				// The body of App's static constructor, which runs once in each process.
				Host.Run(() =>
				{
					typeof(App).GetProperty("Globals").SetValue(null, new Globals());
					typeof(App).GetProperty("TutorialControl").SetValue(null, new TutorialOverlay());
				});
				typeof(Globals).GetField("Back", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
			}
			_started = true;
			Host.Launch(typeof(MainActivity).Assembly);
			var activity = (MainActivity) Host.Current;
			WaitFor(() => CurrentPage is Pages.MainPage);
			Thread.Sleep(200);
			return activity;
		}


		public static Controls.MyMasterDetailPage Drawer
		{
			get { return (Controls.MyMasterDetailPage) Xamarin.Forms.Application.Current.MainPage; }
		}

		public static Page CurrentPage
		{
			get { return ((NavigationPage) Drawer.Detail).CurrentPage; }
		}

		/// <summary>
		/// Runs on the app's main thread and gives back the result.
		/// </summary>
		public static T OnMain<T>(Func<T> func)
		{
			var result = default(T);
			Host.Run(() => result = func());
			return result;
		}

		public static IEnumerable<T> Find<T>(Element root = null)
		{
			return OnMain(() => (root ?? CurrentPage).Descendants().OfType<T>().ToArray());
		}

		public static IVisualElementRenderer Renderer(VisualElement element)
		{
			return OnMain(() => Platform.CreateRendererWithContext(element, Host.Current));
		}

		public static void Back()
		{
			Host.Run(() => Host.Current.OnBackPressed());
		}

		/// <summary>
		/// A finger down and up in the middle of the element's view.
		/// </summary>
		public static void Tap(VisualElement element)
		{
			Tap(Renderer(element).View);
		}

		public static void Tap(Android.Views.View view)
		{
			Host.Run(() =>
			{
				view.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Down, view.Width / 2f, view.Height / 2f));
				view.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Up, view.Width / 2f, view.Height / 2f));
			});
		}

		/// <summary>
		/// The image or button showing the named art.
		/// </summary>
		public static Controls.ResponsiveImage Image(string source)
		{
			return Find<Controls.ResponsiveImage>().First(i => i.Source is FileImageSource && ((FileImageSource) i.Source).File == source);
		}

		/// <summary>
		/// Taps the main page's button that opens the page of the given type, and waits for it.
		/// </summary>
		public static Page Open(string pageType)
		{
			var button = Find<Controls.ResponsiveButton>().First(b => b.GetType().IsGenericType && b.GetType().GetGenericArguments()[0].Name == pageType);
			Tap(button);
			return Opened(pageType);
		}

		/// <summary>
		/// Waits until the page of the given type is on screen and its navigation has finished.
		/// </summary>
		public static Page Opened(string pageType)
		{
			// The main page gets no back handler: it is ready once built again.
			WaitFor(() => CurrentPage.GetType().Name == pageType && (CurrentPage is Pages.MainPage ? ((ContentPage) CurrentPage).Content != null : ((Pages.BasePage) CurrentPage).BackRequested != null));
			Thread.Sleep(50);
			return CurrentPage;
		}

		public static void Type(Controls.MyEntry entry, string text)
		{
			var field = ((EntryRenderer) Renderer(entry)).Control;
			Host.Run(() => field.Text = text);
		}

		/// <summary>
		/// Clicks the button of a shown dialog that has the given text.
		/// </summary>
		public static void Click(Dialog dialog, string text)
		{
			var layout = (Android.Views.ViewGroup) dialog.ContentView;
			var button = Enumerable.Range(0, layout.ChildCount).Select(layout.GetChildAt).OfType<Android.Widget.Button>().Single(b => b.Text == text);
			Host.Run(() => button.PerformClick());
		}

		public static string Message(Dialog dialog)
		{
			return ((Android.Widget.TextView) ((Android.Views.ViewGroup) dialog.ContentView).GetChildAt(0)).Text;
		}

		public static IList<JavaCall> CallsSince(int mark)
		{
			return JNIEnv.Calls.Skip(mark).ToList();
		}

		public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > end) throw new TimeoutException();
				Thread.Sleep(20);
			}
		}
	}
}
