/*
 * Responsive image used as a button, with a settable overlay colour and fixed default.
 */
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class ResponsiveButton : ResponsiveImage
	{
		public Color OverlayColor { get; set; }
		public ResponsiveButton(string source) : base(source)
		{
			OverlayColor = Color.FromHex("#B2A3E8FF");
		}
	}
}
