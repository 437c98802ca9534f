/*
 * Entry subclass adding plain, non-bindable alignment, read-only and integer-only flags.
 */
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class MyEntry: Entry
	{
		public TextHorizontalAlign TextHorizontalAlign { get; set; }
		public bool IsReadOnly { get; set; }
		public bool IsInt { get; set; }
	}
}
