/*
 * Lists three formula choices, numbered 0, 1 and 2 by declaration order.
 */
namespace PersonalNefroCalc.Logic
{
  public enum FormulaType
  {
    Mayo,
    MDRD,
    CKD
  }

}
