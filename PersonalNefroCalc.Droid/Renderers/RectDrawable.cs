/*
 * Background drawable used for the entry and picker boxes. It fills the whole canvas white, then
 * draws a grey, three-pixel rounded outline inset from the edges.
 */
using Android.Graphics.Drawables;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Util;

namespace PersonalNefroCalc.Droid.Renderers
{
	internal class RectDrawable : Drawable
	{
		public RectDrawable ()
		{
		}

		public override void Draw (Canvas canvas)
		{
			var paint = new Paint ();
			paint.Color = Xamarin.Forms.Color.FromHex ("#B3B3B3").ToAndroid ();
			paint.SetStyle (Paint.Style.Stroke);

			paint.StrokeWidth = 3;
			int rx = 5;

			// The inset is the corner radius plus the stroke width, 5 + 3 = 8 pixels on every
			// side, so the stroke stays inside the canvas.
			float w = rx + paint.StrokeWidth;

			Paint fill = new Paint ();
			fill.Color = Android.Graphics.Color.White;
			fill.SetStyle (Paint.Style.Fill);

			canvas.DrawRect (0, 0, canvas.Width, canvas.Height, fill);

			canvas.DrawRoundRect (new RectF(w, w, canvas.Width - w, canvas.Height - w), rx, rx, paint);
		}

		/// <summary>
		/// Alpha and colour filter requests are ignored, so the drawable always draws the same
		/// colours.
		/// </summary>
		public override void SetAlpha (int alpha)
		{
		}

		public override void SetColorFilter (ColorFilter cf)
		{
		}

		public override int Opacity {
			get {
				// -1 is PixelFormat.Opaque, which fits the solid white fill that covers the whole
				// canvas.
				return  -1;
			}
		}
	
	}
}
