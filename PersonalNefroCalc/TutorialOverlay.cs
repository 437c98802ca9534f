using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Lang;
using PersonalNefroCalc.Pages;
using Xamarin.Forms;

namespace PersonalNefroCalc
{
	/// <summary>
	/// Shows the tip of the page on screen over the page while the tutorial is enabled. Its renderer
	/// swallows the touches that reach the overlay itself, so only the close button reacts.
	/// </summary>
	public class TutorialOverlay : StackLayout
	{
		private readonly Label _tip;

		public TutorialOverlay()
		{
			BackgroundColor = Color.FromHex("CC000000");
			Padding = new Thickness(20);
			VerticalOptions = LayoutOptions.FillAndExpand;
			HorizontalOptions = LayoutOptions.FillAndExpand;

			_tip = new Label
			{
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Children.Add(_tip);

			var close = new ResponsiveTextButton(LocalizedResources.SettingsPage_Close);
			close.Tap += (s, e) => _Close();
			Children.Add(close);
		}

		/// <summary>
		/// Takes the tip of the given page; false when the tutorial is off or the page has no tip.
		/// </summary>
		public bool SetCurrentPage(Page page)
		{
			if (!App.Globals.IsTutorialEnabled)
				return false;

			string tip = null;
			if (page is MainPage)
				tip = ((MainPage) page).IsNewsVisible ? LocalizedResources.Tutorial_MainPage1_news : LocalizedResources.Tutorial_MainPage1_nonews;
			else if (page is MdrdPage)
				tip = LocalizedResources.Tutorial_MdrdPage;
			if (tip == null)
				return false;

			_tip.Text = tip;
			_tip.FontFamily = App.Globals.FontTutorial.FontFamily;
			_tip.FontSize = App.Globals.FontTutorial.FontSize;
			return true;
		}

		/// <summary>
		/// Removes the overlay from its page and ends the tutorial.
		/// </summary>
		private void _Close()
		{
			var parent = Parent as Layout<View>;
			if (parent != null)
				parent.Children.Remove(this);
			App.Globals.IsTutorialEnabled = false;
			App.Globals.StatLog.TutorialFinished();
		}
	}
}
