/*
 * Builds the page's view tree when it appears and tears it down when it disappears, except on
 * Windows Phone. Init lays out a two-row grid with a header (menu and close buttons, logo,
 * divider) above a ScrollView that subclasses fill through InitInternal. Clean and CleanAsync
 * flatten the tree with GetViews and release every MyImage found.
 */
using System;
using PersonalNefroCalc.Controls;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;

namespace PersonalNefroCalc.Pages
{
	public class BasePage : ContentPage
	{
		public static Color DividerColor {
			get { 
				return Color.FromHex ("356EB1");
			}
		}

		public Action MenuRequested;
		public Action BackRequested;

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			// A null Content means the page is not built yet or was cleaned, so appearing again
			// rebuilds it.
			if (Device.OS != TargetPlatform.WinPhone && Content == null) {
				Init ();
			}
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			if (Device.OS != TargetPlatform.WinPhone && !isCleaned) {
				Clean ();
			}
		}

		public virtual void Init ()
		{
			isCleaned = false;
			rl = new PreciseLayout ();
			// Header height in layout units: 16 top margin, 80 scaled by ScaleX, plus 5. With
			// ScaleX 1 and Dpi 2, delta is 101 and the first row is (101 + 1) / 2 = 51.
			var delta = 16 + 80 * App.Globals.ScaleX + 5;
			grid = new Grid {
				ColumnDefinitions =	{
					new ColumnDefinition {
						Width = new GridLength (1, GridUnitType.Star)
					}
				},
				RowDefinitions = {
					new RowDefinition {
						Height = new GridLength ( (delta + 1) / App.Globals.Dpi)
					},
					new RowDefinition {
						Height = new GridLength (1, GridUnitType.Star)
					}
				}
			};

			menuButton = new SimpleResponsiveButton ("button_menu");
			menuButton.Tap += (object s, System.EventArgs e) => {
				MenuRequested ();
			};
			rl.AddChildHorizontal (menuButton, 0, 0, 90);

			var closeButton = new SimpleResponsiveButton ("button_close");
			closeButton.Tap += (object s, System.EventArgs e) => {
				BackRequested ();
			};
			rl.AddChildHorizontal (closeButton, 541, 0, 90);

			var logo = new MyImage {
				Source = "pnc_logo_small"
			};
			rl.AddChildHorizontal (logo, 100, 16, 380);

			rl.AddChild (new BoxView () {
				Color = DividerColor
			}, 5, delta, 627, 1 * App.Globals.Dpi);


			if (Device.OS != TargetPlatform.WinPhone) {
				var bgImg = new MyImage {Source = "bg_640x1136", Aspect = Aspect.AspectFill, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand};
				// The background spans both rows and is added before the header and scroll view,
				// so it is drawn behind them.
				grid.Children.Add (bgImg, 0, 1, 0, 2);
			}

			grid.Children.Add (rl, 0, 0);

			{
				var scrollView = new ScrollView ();
				grid.Children.Add (scrollView, 0, 1);
			
				// Subclasses fill the scroll view after it is placed in the grid but before its
				// padding is set and Content is assigned.
				InitInternal (scrollView);

				scrollView.Padding = new Thickness (5, 0, 20 / App.Globals.Dpi, 5);
				scrollView.IsClippedToBounds = true;

				// Only the iOS action is given, so the 20-unit top padding applies on iOS alone.
				Device.OnPlatform (() => grid.Padding = new Thickness (0, 20, 0, 0));

				Content = grid;
			}

		}

		protected Xamarin.Forms.Grid grid;

		public virtual async void StartTutorial()
		{
			await Task.Delay (100);

			var tutorial = App.TutorialControl;
			// The shared tutorial is overlaid across both rows only when it accepts this page.
			if (tutorial.SetCurrentPage (this)) {
				grid.Children.Add (tutorial, 0, 1, 0, 2);
			}
		}

		public Task CleanAsync ()
		{
			// Views are gathered before Content is cleared, because GetViews walks Content.
			var views = GetViews (Content);
			menuButton = null;
			this.Content = null;
			// Images are released on a background task, and isCleaned is left unchanged.
			return Task.Factory.StartNew (() => {
				foreach (var v in views) {
					var img = v as MyImage;
					if (img != null) {
						img.Source = null;
						img.Dispose ();
					}
				}
			});
		}

		public void Clean ()
		{
			var views = GetViews (Content);
			menuButton = null;
			this.Content = null;
			foreach (var v in views) {
				var img = v as MyImage;
				if (img != null) {
					img.Source = null;
					img.Dispose ();
				}
			}
			isCleaned = true;
		}

		/// <summary>
		/// Returns leaf views: layouts and scroll views are descended into, and anything else is
		/// added as is.
		/// </summary>
		IEnumerable<View> GetViews (View view)
		{
			var views = new List<View> ();
			var layout = view as Layout<View>;
			var sv = view as ScrollView;
			if (layout != null) {
				foreach (var child in layout.Children) {
					views.AddRange (GetViews (child));
				}
			} else if (sv != null) {
				views.AddRange (GetViews (sv.Content));
			} else {
				views.Add (view);
			}
			return views;
		}

		protected virtual void InitInternal (ScrollView scrollView)
		{

		}

		public virtual void OnMenuVisibleChanged (bool isVisible)
		{
			// On iOS the menu button is hidden while the menu is shown.
			Device.OnPlatform (() => {
				menuButton.IsVisible = !isVisible;
			}, null, null);
		}

		protected PreciseLayout rl;
		protected SimpleResponsiveButton menuButton;
		/// <summary>
		/// Set by Clean and reset by Init, so disappearing twice does not clean twice.
		/// </summary>
		protected bool isCleaned;
	}
}
