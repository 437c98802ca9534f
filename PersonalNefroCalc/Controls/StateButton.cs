/*
 * Switch subclass that adds no behaviour beyond an empty constructor.
 */
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class StateButton : Switch
	{
		public StateButton()
		{
		}
	}
}
