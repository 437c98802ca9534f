/*
 * Formula page set to the CKD type, titled with the localized CKD-EPI description.
 */
using PersonalNefroCalc.Lang;
using PersonalNefroCalc.Logic;

namespace PersonalNefroCalc.Pages
{
	public class CKDPage : BaseFormulaPage
	{
		protected override FormulaType FormulaType { get { return FormulaType.CKD; } }
		protected override string FormulaTitle { get { return LocalizedResources.FormulaDescription_CKD_EPI; } }
	}
}
