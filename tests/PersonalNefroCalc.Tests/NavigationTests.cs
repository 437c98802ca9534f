/*
 * Checks navigation between pages: the text pages, the side menu, the back key, and a navigation
 * dropped while another runs. Buttons are found by the file name of their image, and page text is
 * read from the label in the only ScrollView. The Java customEvent calls recorded since a mark
 * show which pages were reported as Navigate events.
 */
using System.Linq;
using Android.App;
using Android.Runtime;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Droid;
using Xamarin.Forms;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	public class NavigationTests
	{
		static SimpleResponsiveButton Button(string source, Element root = null)
		{
			return AppRun.Find<SimpleResponsiveButton>(root).Single(b => ((FileImageSource) b.Source).File == source);
		}

		static string PageText()
		{
			return ((MyLabel) ((ScrollView) AppRun.Find<ScrollView>().Single()).Content).FormattedText.ToString();
		}

		[Fact]
		public void TextPagesOpenWithTheirTitleAndText()
		{
			AppRun.Start();
			AppRun.Open("HBPPage");
			Assert.StartsWith("Hypertension (links)\nThe European Society of Hypertension", PageText());
			AppRun.Tap(Button("button_close"));
			AppRun.Opened("MainPage");

			AppRun.Open("SKFPage");
			Assert.StartsWith("Function-bloding kidney\nQuality of kidney function", PageText());
		}

		[Fact]
		public void TheMenuOpensItsPagesAndCloses()
		{
			AppRun.Start();
			var menu = (Pages.MenuPage) AppRun.Drawer.Master;

			AppRun.Tap(Button("button_menu"));
			Assert.True(AppRun.Drawer.IsPresented);
			// The menu item is tapped through the first ResponsiveImage inside its
			// ResponsiveTextButton; opening a page also closes the drawer.
			AppRun.Tap(AppRun.Find<ResponsiveTextButton>(menu).Single(b => b.Text == "Contacts").Children.OfType<ResponsiveImage>().First());
			AppRun.Opened("ContactsPage");
			Assert.False(AppRun.Drawer.IsPresented);
			Assert.StartsWith("Contacts\n\na note on the origin", PageText());

			AppRun.Tap(Button("button_menu"));
			AppRun.Tap(AppRun.Find<ResponsiveTextButton>(menu).Single(b => b.Text == "Copyright:").Children.OfType<ResponsiveImage>().First());
			AppRun.Opened("CopyrightsPage");

			AppRun.Tap(Button("button_menu"));
			AppRun.Tap(AppRun.Find<ResponsiveTextButton>(menu).Single(b => b.Text == "Close").Children.OfType<ResponsiveImage>().First());
			Assert.False(AppRun.Drawer.IsPresented);
			// Close only hides the drawer and leaves the current page as it was.
			Assert.Equal("CopyrightsPage", AppRun.CurrentPage.GetType().Name);
		}

		[Fact]
		public void BackClosesTheMenuFirstThenReturnsToTheMainPageWhereItDoesNothing()
		{
			var activity = AppRun.Start();
			// Calls recorded before this mark, such as those made while starting, are left out of
			// the Navigate check below.
			var mark = JNIEnv.Calls.Count;
			AppRun.Open("CKDPage");

			Host.Run(() => AppRun.Drawer.IsPresented = true);
			AppRun.Back();
			Assert.False(AppRun.Drawer.IsPresented);
			Assert.IsType<Pages.CKDPage>(AppRun.CurrentPage);

			AppRun.Back();
			AppRun.Opened("MainPage");
			AppRun.Back();
			Assert.IsType<Pages.MainPage>(AppRun.CurrentPage);
			Assert.False(activity.IsFinishing);

			// Only two Navigate events appear: Back while the drawer is open, and Back on the main
			// page, report none.
			Assert.Equal(new[] { "CKDPage", "MainPage" }, AppRun.CallsSince(mark).Where(c => c.Name == "customEvent" && (string) c.Args[0] == "Navigate")
				.Select(c => Params(c)["page"]));
		}

		internal static System.Collections.Generic.IDictionary<object, object> Params(JavaCall call)
		{
			// The call's second argument is a Java instance whose stringParams field holds a
			// native handle, exported here to a dictionary keyed by parameter name.
			return (System.Collections.Generic.IDictionary<object, object>) JNIEnv.Export((System.IntPtr) ((JavaInstance) call.Args[1]).Fields["stringParams"]);
		}

		[Fact]
		public void ANavigationAskedForWhileOneRunsIsDropped()
		{
			AppRun.Start();
			// The generic ResponsiveButtons are the page buttons; their native views are tapped so
			// each tap goes through the renderer's touch handling.
			var buttons = AppRun.Find<ResponsiveButton>().Where(b => b.GetType().IsGenericType).Select(b => AppRun.Renderer(b).View).ToArray();
			AppRun.Tap(buttons[0]);
			AppRun.Tap(buttons[1]);
			AppRun.Opened("CKDPage");
			// Waits past the first navigation, so that a queued second one would have replaced
			// CKDPage by now.
			System.Threading.Thread.Sleep(600);
			Assert.IsType<Pages.CKDPage>(AppRun.CurrentPage);
		}
	}
}
