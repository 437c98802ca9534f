/*
 * Contacts text page that replaces the base label with larger, more widely spaced text from
 * localized resources.
 */
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Lang;
using Xamarin.Forms;

namespace PersonalNefroCalc.Pages
{
	class ContactsPage : BaseTextPage
	{
		protected override string ContentText { get { return LocalizedResources.ContactsPage_ContentText; } }
		protected override string TitleText { get { return LocalizedResources.ContactsPage_Title; } }

		protected override void InitInternal(ScrollView scrollView)
		{
			// The base call builds its own label first; the label below replaces it as the scroll
			// view content.
			base.InitInternal(scrollView);

			var formattedText = new FormattedString();
			formattedText.Spans.Add(new Span
			{
				Text = TitleText,
				ForegroundColor = Color.Black,
				FontFamily = App.Globals.FontTitle.FontFamily,
				FontSize = App.Globals.FontTitle.FontSize + 5,
				FontAttributes = FontAttributes.Bold
			});

			formattedText.Spans.Add(new Span
			{
				Text = "\n\n" + ContentText.Replace("\n", "\n\n\n"), 
				ForegroundColor = Color.Black,
				FontFamily = App.Globals.FontText.FontFamily,
				FontSize = App.Globals.FontText.FontSize + 5
			});

			scrollView.Content = new MyLabel
			{
				FormattedText = formattedText,
			};
		}
	}
}
