using System;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Lang;
using Xamarin.Forms;

namespace PersonalNefroCalc.Pages
{
	/// <summary>
	/// The drawer menu: one button for each page it opens and a close button. Its WidthRequest is
	/// the drawer width in pixels.
	/// </summary>
	public class MenuPage : ContentPage
	{
		public Action<string> PageRequested;
		public Action CancelRequested;
		public Action<Type> NavigateRequested;

		public MenuPage()
		{
			Title = LocalizedResources.SettingsPage_Title;
			WidthRequest = 480 * App.Globals.ScaleX;
			BackgroundColor = Color.White;

			var stack = new StackLayout
			{
				Padding = new Thickness(10),
				Spacing = 10
			};
			stack.Children.Add(_Item<CKDPage>(LocalizedResources.SettingsPage_CKD));
			stack.Children.Add(_Item<MdrdPage>(LocalizedResources.SettingsPage_MDRD));
			stack.Children.Add(_Item<MayoPage>(LocalizedResources.SettingsPage_MAYO));
			stack.Children.Add(_Item<ContactsPage>(LocalizedResources.SettingsPage_Contacts));
			stack.Children.Add(_Item<CopyrightsPage>(LocalizedResources.SettingsPage_Copyright));

			var close = new ResponsiveTextButton(LocalizedResources.SettingsPage_Close);
			close.Tap += (s, e) => CancelRequested();
			stack.Children.Add(close);

			Content = new ScrollView { Content = stack };
		}

		/// <summary>
		/// Choosing an item reports its title first, then the type of the page it opens.
		/// </summary>
		private View _Item<T>(string title) where T : Page
		{
			var item = new ResponsiveTextButton(title);
			item.Tap += (s, e) =>
			{
				PageRequested(title);
				NavigateRequested(typeof(T));
			};
			return item;
		}
	}
}
