/*
 * Renderer for BasePage that hides the host activity's action bar when a page is attached, and
 * again after every layout pass.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using PersonalNefroCalc;
using PersonalNefroCalc.Droid;
using Android.Widget;
using Android.App;

[assembly: ExportRenderer (typeof (PersonalNefroCalc.Pages.BasePage), typeof (PersonalNefroCalc.Droid.Renderers.BasePageRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	public class BasePageRenderer : PageRenderer 
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);

			if (e.NewElement != null) {
				var activity = Context as Activity;
				activity.ActionBar.Hide ();
			}
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);

			// Hiding runs on each layout, not only on attach, so the bar is hidden again whenever
			// layout happens.
			var activity = Context as Activity;
			activity.ActionBar.Hide ();
		}
	}
}
