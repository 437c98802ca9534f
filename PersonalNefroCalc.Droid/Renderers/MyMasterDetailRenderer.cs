/*
 * Sets the drawer width for MyMasterDetailPage. The first child view is added unchanged; every
 * later child gets its width set to the page's DrawerWidth.
 */
using Xamarin.Forms.Platform.Android;
using Android.Content;
using PersonalNefroCalc.Controls;
using Android.Views;

[assembly: Xamarin.Forms.ExportRenderer (typeof (MyMasterDetailPage), typeof (PersonalNefroCalc.Droid.Renderers.MyMasterDetailRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	public class MyMasterDetailRenderer : MasterDetailRenderer
	{
		/// <summary>
		/// Becomes true after the first AddView call, so only that first child escapes the width
		/// override.
		/// </summary>
		bool firstDone;

		public override void AddView (Android.Views.View child)
		{
			if (firstDone) {
				var page = (MyMasterDetailPage)Element;
				// The cast needs the child to already carry DrawerLayout layout params.
				var lp = (Android.Support.V4.Widget.DrawerLayout.LayoutParams)child.LayoutParameters;
				lp.Width = page.DrawerWidth;
				base.AddView (child, lp);
				return;
			}
			firstDone = true;
			base.AddView (child);
		}
	}
}
