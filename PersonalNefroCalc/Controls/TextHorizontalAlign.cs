using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
  /// <summary>
  /// Horizontal alignment of text.
  /// </summary>
  public enum TextHorizontalAlign
  {
    /// <summary>
    /// Order sets the underlying values 0, 1, 2.
    /// </summary>
    Left, Center, Right
  }
}
