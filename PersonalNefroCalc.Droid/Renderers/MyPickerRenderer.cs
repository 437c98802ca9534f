/*
 * Styles the native control behind MyPicker once, when it is first created. It gets the
 * RectDrawable box, black centred text, and the size and typeface from App.Globals.FontPicker.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content.Res;
using PersonalNefroCalc.Controls;
using Android.Text;
using PersonalNefroCalc.Utils;

[assembly: ExportRenderer (typeof (MyPicker), typeof (PersonalNefroCalc.Droid.Renderers.MyPickerRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal class MyPickerRenderer : PickerRenderer
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Picker> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement == null)
			{
				var drw = new RectDrawable ();
				// OR-ing keeps the control's existing input type flags and adds the no-suggestions
				// flag on top.
				Control.InputType = Control.InputType | Android.Text.InputTypes.TextFlagNoSuggestions;
				Control.SetBackgroundDrawable (drw);
				Control.SetTextColor (Android.Graphics.Color.Black);
				Control.Gravity = Android.Views.GravityFlags.Center;
				Control.TextSize = (float)App.Globals.FontPicker.FontSize;
				Control.SetTypeface (App.Globals.FontPicker.ToTypeface (), Android.Graphics.TypefaceStyle.Normal);
			}
		}
	}
}
