/*
 * Formula page for the Mayo type, titled with its localized description, with HideRace set to
 * true.
 */
using PersonalNefroCalc.Lang;
using PersonalNefroCalc.Logic;

namespace PersonalNefroCalc.Pages
{
	public class MayoPage : BaseFormulaPage
	{
		protected override FormulaType FormulaType { get { return FormulaType.Mayo; } }
		protected override bool HideRace { get { return true; } }
		protected override string FormulaTitle { get { return LocalizedResources.FormulaDescription_Mayo; } }
	}
}
