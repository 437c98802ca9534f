/*
 * Text page showing the localized HBP title and text through BaseTextPage.
 */
using PersonalNefroCalc.Lang;

namespace PersonalNefroCalc.Pages
{
	class HBPPage : BaseTextPage
	{
		protected override string TitleText { get { return LocalizedResources.HBPPage_Title; } }
		protected override string ContentText { get { return LocalizedResources.HBPPage_Text; } }
	}
}
