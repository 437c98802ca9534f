/*
 * Label subclass whose constructor only calls the base constructor.
 */
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class MyLabel: Label
	{
		public MyLabel() : base()
		{
		}
	}
}
