/*
 * Builds the shared main-screen frame: Init puts an optional background image and a PreciseLayout
 * with logo, menu button and divider into a one-cell grid, then lets subclasses fill that layout
 * through InitInternal(PreciseLayout). MyRelativeLayout stacks views below others, correcting for
 * images listed in Globals.
 */
using System;
using System.Threading.Tasks;
using PersonalNefroCalc.Controls;
using Xamarin.Forms;

namespace PersonalNefroCalc.Pages
{
	public class MyRelativeLayout: RelativeLayout
	{
		/// <summary>
		/// Places view below relativeTo at v.Y + v.Height + dh*ScaleDpiX, minus
		/// height*(1-ScaleDpiX)/2 for each of the two that is a listed image; at ScaleDpiX 0.5 a
		/// listed height of 50 subtracts 12.5. Zero x, width or height leaves that constraint
		/// unset.
		/// </summary>
		public void AddChildToBottom(View view, View relativeTo, double x, double dh, double width = 0, double height = 0)
		{
			Children.Add(view,
				x == 0 ? null : Constraint.Constant(x * App.Globals.ScaleDpiX),
				Constraint.RelativeToView(relativeTo, 
					(layout, v) =>
					{
						double subH = 0;
						if (view is Image) subH += App.Globals.GetImageHeight((Image) view) * (1 - App.Globals.ScaleDpiX) / 2;
						if (relativeTo is Image) subH += App.Globals.GetImageHeight((Image)relativeTo) * (1 - App.Globals.ScaleDpiX) / 2;

						return v.Y + v.Height + dh * App.Globals.ScaleDpiX - subH;
					}),
				width == 0 ? null : Constraint.Constant(width * App.Globals.ScaleDpiX),
				height == 0 ? null : Constraint.Constant(height * App.Globals.ScaleDpiX));
		}
		/// <summary>
		/// Same placement, but width and height are used as given, without scaling.
		/// </summary>
		public void AddChildToBottomUnscaled(View view, View relativeTo, double x, double dh, double width = 0, double height = 0)
		{
			Children.Add(view,
				x == 0 ? null : Constraint.Constant(x * App.Globals.ScaleDpiX),
				Constraint.RelativeToView(relativeTo, 
					(layout, v) =>
					{
						double subH = 0;
						if (view is Image) subH += App.Globals.GetImageHeight((Image) view) * (1 - App.Globals.ScaleDpiX) / 2;
						if (relativeTo is Image) subH += App.Globals.GetImageHeight((Image)relativeTo) * (1 - App.Globals.ScaleDpiX) / 2;

						return v.Y + v.Height + dh * App.Globals.ScaleDpiX - subH;
					}),
				width == 0 ? null : Constraint.Constant(width),
				height == 0 ? null : Constraint.Constant(height));
		}
	}

	public class BaseMainPage : BasePage
	{
		/// <summary>
		/// Sealed and empty so subclasses build through the PreciseLayout overload instead.
		/// </summary>
		protected sealed override void InitInternal(ScrollView scrollView)
		{
		}

		public override void Init()
		{
			isCleaned = false;

			rl = new PreciseLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			grid = new Grid
			{
				ColumnDefinitions = { new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) } },
				RowDefinitions = { new RowDefinition { Height = new GridLength (1, GridUnitType.Star) } },
			};

			menuButton = new SimpleResponsiveButton("button_menu")
			{

			};
			menuButton.Tap += (s, e) => MenuRequested();

			// y values are pre-multiplied by ScaleX because PreciseLayout only divides y by Dpi,
			// giving ScaleDpiX overall.
			rl.AddChildHorizontal(new ResponsiveImage("logo_big"), 57, 23.65 * App.Globals.ScaleX, 559);
			rl.AddChildHorizontal(menuButton, 0, 0, 90);
			// A height of 1*Dpi becomes one layout unit after PreciseLayout divides it by Dpi.
			rl.AddChild(new BoxView
			{
				Color = DividerColor
			}, 5, 183.85 * App.Globals.ScaleX, 627, 1 * App.Globals.Dpi);

			// Added before the layout, so it sits behind it in the single grid cell.
			if (Device.OS != TargetPlatform.Android)
			{
				var l = new MyImage
				{
					Source = "bg_640x1136",
					Aspect = Aspect.AspectFill,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				grid.Children.Add(l);
			}

			grid.Children.Add(rl);

			InitInternal(rl);

			Device.OnPlatform(
				iOS: () => { grid.Padding = new Thickness(0, 20, 0, 0);},
				Android: null,
				WinPhone: null
				);

			Content = grid;
		}

		protected virtual void InitInternal(PreciseLayout rl)
		{
		}

		public override async void StartTutorial()
		{
			await Task.Delay(100);
			var tutorialOverlay = App.TutorialControl;
			// The overlay is added only when the tutorial accepts this page; in the single grid
			// cell it covers the whole screen.
			if (tutorialOverlay.SetCurrentPage(this))
			{
				grid.Children.Add(tutorialOverlay);
			}
		}
	}
}
