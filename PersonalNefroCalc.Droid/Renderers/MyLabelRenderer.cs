/*
 * Makes the TextView behind MyLabel find web URLs and email addresses in its text and show them as
 * tappable links.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Text.Method;
using PersonalNefroCalc.Controls;
using Android.Text.Util;

[assembly: ExportRenderer (typeof (MyLabel), typeof (PersonalNefroCalc.Droid.Renderers.MyLabelRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal class MyLabelRenderer : LabelRenderer
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged (e);

			if(e.NewElement != null)
			{
				Control.AutoLinkMask = MatchOptions.WebUrls | MatchOptions.EmailAddresses;
				// Without LinkMovementMethod the links would be drawn, but tapping them would do
				// nothing.
				Control.MovementMethod = LinkMovementMethod.Instance;
			}
		}
	}
}
