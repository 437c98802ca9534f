/*
 * Keeps TutorialOverlay's native view on top of its siblings by bringing it to the front after
 * every layout pass. It also consumes every touch, so nothing beneath it reacts.
 */
using Xamarin.Forms.Platform.Android;
using Android.Content;

[assembly: Xamarin.Forms.ExportRenderer (typeof (PersonalNefroCalc.TutorialOverlay), typeof (PersonalNefroCalc.Droid.Renderers.TutorialOverlayRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal class TutorialOverlayRenderer : ViewRenderer
	{
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);
			this.BringToFront ();
		}

		public override bool OnTouchEvent (global::Android.Views.MotionEvent e)
		{
			// Returning true for every event, Down included, claims the whole gesture, so views
			// underneath get no touches.
			return true;
		}
	}
}
