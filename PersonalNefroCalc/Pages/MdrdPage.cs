using PersonalNefroCalc.Lang;
using PersonalNefroCalc.Logic;

namespace PersonalNefroCalc.Pages
{
	/// <summary>
	/// Formula page for MDRD; only the formula type and title differ from the base.
	/// </summary>
	public class MdrdPage : BaseFormulaPage
	{
		protected override FormulaType FormulaType { get { return FormulaType.MDRD; } }
		protected override string FormulaTitle { get { return LocalizedResources.FormulaDescription_Mdrd; } }
	}
}
