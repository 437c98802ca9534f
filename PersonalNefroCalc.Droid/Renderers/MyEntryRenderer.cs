/*
 * Styles the native edit box behind MyEntry once, when it is first created. It gets the white,
 * grey-bordered RectDrawable background, centred text, and the size and typeface from
 * App.Globals.FontEditText. A read-only entry also loses its key listener.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content.Res;
using PersonalNefroCalc.Controls;

[assembly: ExportRenderer (typeof (MyEntry), typeof (PersonalNefroCalc.Droid.Renderers.MyEntryRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal class MyEntryRenderer : EntryRenderer
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged (e);

			// OldElement is null only on the first attach, so the styling is applied once per
			// renderer.
			if (e.OldElement == null)
			{
				// The cast assumes only MyEntry uses this renderer; another Entry type would make
				// entry null.
				var entry = e.NewElement as MyEntry;

				var edit = Control;
				edit.SetBackgroundDrawable (new RectDrawable ());
				edit.Gravity = Android.Views.GravityFlags.Center;
				edit.TextSize = (float)App.Globals.FontEditText.FontSize;
				edit.SetTypeface (App.Globals.FontEditText.ToTypeface (), Android.Graphics.TypefaceStyle.Normal);

				// With no key listener, typing no longer changes the text, while the text is still
				// shown.
				if (entry.IsReadOnly)
					edit.KeyListener = null;
			}
		}
	}
}
