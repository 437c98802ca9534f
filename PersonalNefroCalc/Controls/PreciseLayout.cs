/*
 * Absolute layout that turns design coordinates into layout units: x and widths are multiplied by
 * ScaleDpiX, while y and heights are only divided by Dpi, so callers pre-scale vertical values.
 */
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class PreciseLayout : AbsoluteLayout
	{
		public void AddChildHorizontal(View view, double x, double y, double width)
		{
			var px = x * App.Globals.ScaleDpiX;
			var py = y / App.Globals.Dpi;
			var pwidth = width * App.Globals.ScaleDpiX;

			Children.Add(view, new Rectangle(px, py, pwidth, AbsoluteLayout.AutoSize));
		}
		public void AddChild(View view, double x, double y, double width, double height)
		{
			var px = x * App.Globals.ScaleDpiX;
			var py = y / App.Globals.Dpi;
			var pwidth = width * App.Globals.ScaleDpiX;
			var pheight = height / App.Globals.Dpi;

			Children.Add(view, new Rectangle(px, py, pwidth, pheight));
		}

		/// <summary>
		/// Height is scaled like width, so the box keeps its design aspect ratio; at ScaleDpiX 0.5,
		/// 200 by 100 becomes 100 by 50.
		/// </summary>
		public void AddChildProportional(View view, double x, double y, double width, double height)
		{
			var px = x * App.Globals.ScaleDpiX;
			var py = y / App.Globals.Dpi;
			var pwidth = width * App.Globals.ScaleDpiX;
			var pheight = height * App.Globals.ScaleDpiX;

			Children.Add(view, new Rectangle(px, py, pwidth, pheight));
		}
	}
}
