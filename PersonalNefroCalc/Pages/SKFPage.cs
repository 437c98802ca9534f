/*
 * Text page whose title and body both come from localized resource strings.
 */
using PersonalNefroCalc.Lang;

namespace PersonalNefroCalc.Pages
{
	class SKFPage : BaseTextPage
	{
		protected override string TitleText { get { return LocalizedResources.SKFPage_Title; } }
		protected override string ContentText { get { return LocalizedResources.SKFPage_Text; } }
	}
}
