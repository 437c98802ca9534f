/*
 * Base for text pages: subclasses supply a title and body, and InitInternal puts both into one
 * label in the scroll view, a bold title span in FontTitle and the body on the next line in
 * FontText.
 */
using PersonalNefroCalc.Controls;
using Xamarin.Forms;

namespace PersonalNefroCalc.Pages
{
	abstract class BaseTextPage: BasePage
	{
		protected abstract string ContentText { get; }
		protected abstract string TitleText { get; }

		protected override void InitInternal(ScrollView scrollView)
		{
			base.InitInternal(scrollView);

			var formattedText = new FormattedString();
			formattedText.Spans.Add(new Span
			{
				Text = TitleText, 
				ForegroundColor = Color.Black,
				FontFamily = App.Globals.FontTitle.FontFamily,
				FontSize = App.Globals.FontTitle.FontSize,
				FontAttributes = FontAttributes.Bold
			});

			formattedText.Spans.Add(new Span
			{
				Text = "\n" + ContentText,
				ForegroundColor = Color.Black,
				FontFamily = App.Globals.FontText.FontFamily,
				FontSize = App.Globals.FontText.FontSize
			});

			scrollView.Content = new MyLabel
			{
				FormattedText = formattedText,
			};
		}
	}
}
