/*
 * Exercises the Android renderers of the custom controls by laying each element out at 50 by 30
 * and sending MotionEvents to its native view. The checks cover tap and touch-up counting, the
 * pressed overlay, the switch's tap and swipe, and the native styling of entries, labels and
 * pickers. They also check the drawer width, the hidden action bar and the tutorial overlay.
 * FileServiceTests check file storage under Host.DataFolder and downloads answered by FeedServer.
 */
using System.Linq;
using Android.App;
using Android.Views;
using PersonalNefroCalc.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	public class RendererTests
	{
		public RendererTests()
		{
			AppRun.Start();
		}

		static Android.Views.View Laid(VisualElement element)
		{
			// The 50-wide bounds put x = 150 outside the view, which the tap test relies on.
			element.Layout(new Rectangle(0, 0, 50, 30));
			return AppRun.Renderer(element).View;
		}

		static void Touch(Android.Views.View view, MotionEventActions action, float x, float y = 10)
		{
			view.DispatchTouchEvent(MotionEvent.Obtain(action, x, y));
		}

		[Fact]
		public void ADownAndAnUpInsideIsOneTapAndAnUpOutsideOrACancelIsNone()
		{
			// A button whose name is no drawable, such as "button_mayo.png", still shows and taps.
			foreach (var image in new ResponsiveImage[] { new ResponsiveImage("sign_male"), new ResponsiveButton("button_mayo"), new ResponsiveButton("button_mayo.png") })
			{
				int taps = 0, ups = 0;
				image.Tap += (s, e) => taps++;
				image.TouchUp += (s, e) => ups++;
				var view = Laid(image);

				Touch(view, MotionEventActions.Down, 10);
				Touch(view, MotionEventActions.Up, 20);
				Touch(view, MotionEventActions.Down, 10);
				Touch(view, MotionEventActions.Up, 150);
				Touch(view, MotionEventActions.Down, 10);
				Touch(view, MotionEventActions.Cancel, 20);

				// Only the down at 10 followed by the up at 20 is a tap; the up outside and the
				// cancel give none, yet each of the three raises TouchUp.
				Assert.Equal(1, taps);
				Assert.Equal(3, ups);
			}
		}

		[Fact]
		public void TheButtonShowsItsOverlayWhilePressed()
		{
			var view = (ViewGroup) Laid(new ResponsiveButton("button_mayo"));
			// The overlay is the second child of the view's first child.
			var overlay = ((ViewGroup) view.GetChildAt(0)).GetChildAt(1);
			Assert.Equal(ViewStates.Gone, overlay.Visibility);
			Touch(view, MotionEventActions.Down, 10);
			Assert.Equal(ViewStates.Visible, overlay.Visibility);
			Touch(view, MotionEventActions.Up, 10);
			Assert.NotEqual(ViewStates.Visible, overlay.Visibility);
		}

		[Fact]
		public void TheUnitSwitchTogglesByTapAndBySwipe()
		{
			var button = new StateButton();
			var view = Laid(button);
			var knob = ((ViewGroup) ((ViewGroup) view).GetChildAt(0)).GetChildAt(1);
			Touch(view, MotionEventActions.Down, 20);
			// A 2-pixel move counts as a tap and flips the switch, moving the knob to a positive
			// translation.
			Touch(view, MotionEventActions.Up, 22);
			Assert.True(button.IsToggled);
			Assert.True(knob.TranslationX > 0);

			Touch(view, MotionEventActions.Down, 60);
			// A 30-pixel move is a swipe that sets the state by its direction: rightward keeps it
			// on, leftward turns it off.
			Touch(view, MotionEventActions.Up, 90);
			Assert.True(button.IsToggled);
			Touch(view, MotionEventActions.Down, 60);
			Touch(view, MotionEventActions.Up, 30);
			Assert.False(button.IsToggled);
			Assert.True(knob.TranslationX < 0);

			// A switch made on shows its knob on the on side, and a tap turns it off.
			button = new StateButton { IsToggled = true };
			view = Laid(button);
			knob = ((ViewGroup) ((ViewGroup) view).GetChildAt(0)).GetChildAt(1);
			Assert.True(knob.TranslationX > 0);
			Touch(view, MotionEventActions.Down, 20);
			Touch(view, MotionEventActions.Up, 22);
			Assert.False(button.IsToggled);
			Assert.True(knob.TranslationX < 0);
		}

		[Fact]
		public void NativeControlsTakeTheirStyle()
		{
			var result = (Android.Widget.EditText) ((ViewGroup) Laid(new MyEntry { IsReadOnly = true })).GetChildAt(0);
			var age = (Android.Widget.EditText) ((ViewGroup) Laid(new MyEntry())).GetChildAt(0);
			// A read-only entry has no key listener, so its text cannot be typed; the editable one
			// keeps its listener.
			Assert.Null(result.KeyListener);
			Assert.NotNull(age.KeyListener);

			var label = (Android.Widget.TextView) ((ViewGroup) Laid(new MyLabel { Text = "www.hypertension.org" })).GetChildAt(0);
			// Labels turn web and email addresses into links, and LinkMovementMethod lets those
			// links be tapped.
			Assert.Equal(Android.Text.Util.MatchOptions.WebUrls | Android.Text.Util.MatchOptions.EmailAddresses, label.AutoLinkMask);
			Assert.Same(Android.Text.Method.LinkMovementMethod.Instance, label.MovementMethod);

			var picker = (Android.Widget.EditText) ((ViewGroup) Laid(new MyPicker())).GetChildAt(0);
			Assert.True(picker.InputType.HasFlag(Android.Text.InputTypes.TextFlagNoSuggestions));
		}

		[Fact]
		public void TheDrawerTakesTheMenuWidthAndPagesHideTheActionBar()
		{
			var drawer = (ViewGroup) AppRun.Renderer(AppRun.Drawer).View;
			Assert.Equal(540, AppRun.Drawer.DrawerWidth);
			// The native drawer pane is the drawer's second child, and its width follows
			// DrawerWidth.
			Assert.Equal(540, drawer.GetChildAt(1).LayoutParameters.Width);

			AppRun.Renderer(AppRun.CurrentPage);
			Assert.False(((Activity) Host.Current).ActionBar.IsShowing);
		}

		[Fact]
		public void TheTutorialOverlaySwallowsTouches()
		{
			var overlay = Laid(new TutorialOverlay());
			// True from DispatchTouchEvent means the overlay consumes the touch.
			Assert.True(overlay.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Down, 10, 10)));
		}
	}

	public class FileServiceTests
	{
		[Fact]
		public void AFileUnderANestedPathIsSavedReadBackAndDeletedWithItsFolder()
		{
			AppRun.Start();
			// A relative path is stored under Host.DataFolder with its folders created, and
			// non-ASCII text reads back unchanged.
			Utils.FileService.SaveTextFile("a/b/c.txt", "ąb");
			Assert.True(Utils.FileService.FileExists("a/b/c.txt"));
			Assert.Equal("ąb", Utils.FileService.LoadTextFile("a/b/c.txt"));
			Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Host.DataFolder, "a/b/c.txt")));
			Assert.Equal(System.IO.Path.Combine(Host.DataFolder, "database.db3"), Utils.FileService.DatabasePath);

			Utils.FileService.DeleteFile("a/b/c.txt");
			Assert.False(Utils.FileService.FileExists("a/b/c.txt"));
			// DeleteDirectory removes a even though a/b is still inside it.
			Utils.FileService.DeleteDirectory("a");
			Assert.False(System.IO.Directory.Exists(System.IO.Path.Combine(Host.DataFolder, "a")));
		}

		[Fact]
		public void DownloadsComeThroughTheProxy()
		{
			AppRun.Start();
			FeedServer.Feed = "<feed/>";
			// FeedServer answers any URL with Feed, so both calls return it only if they go
			// through that proxy.
			Assert.Equal("<feed/>", Utils.FileService.DownloadString("http://news.example/feed"));
			Assert.Equal("<feed/>", System.Text.Encoding.UTF8.GetString(Utils.FileService.DownloadBytes("http://news.example/feed")));
		}
	}
}
