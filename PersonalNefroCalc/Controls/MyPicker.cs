/*
 * Picker subclass whose constructor only calls the base constructor.
 */
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class MyPicker: Picker
	{
		public MyPicker() : base()
		{
		}
	}
}
