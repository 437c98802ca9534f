/*
 * Text page whose title and body are fixed Russian strings rather than localized resources.
 */
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Lang;
using Xamarin.Forms;

namespace PersonalNefroCalc.Pages
{
	class CopyrightsPage : BaseTextPage
	{
		protected override string ContentText { get { return "Тут будет правовая информация"; } }
		protected override string TitleText { get { return "ПРАВОВАЯ ИНФОРМАЦИЯ"; } }
	}
}
