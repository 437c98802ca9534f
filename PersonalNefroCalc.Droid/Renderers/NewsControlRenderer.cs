/*
 * Shows NewsControl's items as pages you swipe sideways, with a page indicator below them. On
 * first attach it builds a vertical layout of a SwipeView and a PageControl, adds one page per
 * NewsItem, and subscribes to NewsChanged. When the element is removed it unsubscribes. On
 * NewsChanged the pages are cleared and rebuilt from the current NewsItems. Each page shows the
 * bold publish date above the title, and tapping it opens the item's link.
 */
using System;
using Android.Content;
using UK.CO.Jasonfry.Android.Tools.UI;
using SwipeView = UK.CO.Jasonfry.Android.Tools.UI.SwipeView;
using Android.Widget;
using Android.Views;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Data;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Graphics;


[assembly: ExportRenderer (typeof (NewsControl), typeof (PersonalNefroCalc.Droid.Renderers.NewsControlRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal class NewsControlRenderer : ViewRenderer
	{
		private SwipeView _swipeView;
		private NewsControl _newsControl;
		private PageControl _pageControl;

		protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged (e);
			if (e.OldElement == null) {
				_newsControl = (NewsControl)e.NewElement;
				// This subscription is removed again when NewElement becomes null.
				_newsControl.NewsChanged += _HandleNewsChanged;

				LinearLayout linearLayout = new LinearLayout (Context) {
					Orientation = Orientation.Vertical
				};
				_swipeView = new SwipeView (Context);
				_pageControl = new PageControl (Context) {
					Orientation = Orientation.Horizontal
				};
				linearLayout.AddView (_swipeView);
				linearLayout.AddView (_pageControl);
					
				foreach(NewsItem item in _newsControl.NewsItems)
					_AddNewsItem (item);

				_pageControl.SetGravity (GravityFlags.Center);

				// Weight 1 gives the swipe view the height left over after the indicator takes its
				// wrap-content height.
				_swipeView.LayoutParameters = new LinearLayout.LayoutParams (
					LinearLayout.LayoutParams.MatchParent, 
					LinearLayout.LayoutParams.MatchParent, 
					1.0f);
				_pageControl.LayoutParameters = new LinearLayout.LayoutParams (
					LinearLayout.LayoutParams.MatchParent, 
					LinearLayout.LayoutParams.WrapContent);

				_swipeView.PageControl = _pageControl;
				SetNativeControl (linearLayout);
			}
			// Unsubscribing stops NewsChanged from calling into this renderer after its element is
			// gone.
			if (e.NewElement == null && _newsControl != null)
				_newsControl.NewsChanged -= _HandleNewsChanged;
		}

		private void _HandleNewsChanged(object sender, EventArgs args)
		{
			// The swipe view's first child is cleared, which removes every page added earlier, and
			// then one page per current item is built again through _AddNewsItem.
			ViewGroup gallerySlide = (ViewGroup)_swipeView.GetChildAt (0);
			gallerySlide.RemoveAllViews ();

			foreach (NewsItem item in _newsControl.NewsItems) {
				_AddNewsItem (item);
			}
		}

		private void _AddNewsItem(NewsItem item)
		{
			LinearLayout page = new LinearLayout (Context) {
				Orientation = Orientation.Horizontal
			};
			LinearLayout textView_wrapper = new LinearLayout (Context) {
				Orientation = Orientation.Vertical
			};
			// Formatted as two-digit day, two-digit month and four-digit year, separated by dots.
			TextView date = new TextView (Context) {Text = item.PublishData.ToString ("dd.MM.yyyy")};
			TextView body = new TextView (Context) {Text = item.Title};
			body.SetPadding (0, 0, 0, 3);
			textView_wrapper.AddView (date);
			textView_wrapper.AddView (body);
			date.LayoutParameters = new LinearLayout.LayoutParams (
				LinearLayout.LayoutParams.MatchParent, 
				LinearLayout.LayoutParams.WrapContent);
			body.LayoutParameters = new LinearLayout.LayoutParams (
				LinearLayout.LayoutParams.WrapContent, 
				LinearLayout.LayoutParams.WrapContent);
			date.Typeface = Typeface.DefaultBold;
			date.Gravity = GravityFlags.Left;
			body.Gravity = GravityFlags.Top;
			page.AddView (textView_wrapper);
			// w is the display's width divided by its height. On a 1080 by 1920 screen, w is
			// 0.5625 and the weight becomes 3.5714285 × 0.5625 × 1.2 ≈ 2.41.
			float w =  (float)App.Globals.DisplayWidth / (float)App.Globals.DisplayHeight;
			textView_wrapper.LayoutParameters = new LinearLayout.LayoutParams (
				LinearLayout.LayoutParams.MatchParent, 
				LinearLayout.LayoutParams.MatchParent, 
				3.5714285f * w * 1.2f);
			textView_wrapper.SetPadding (5, 0, 0, 0);
			page.LayoutParameters = new LinearLayout.LayoutParams (
				LinearLayout.LayoutParams.MatchParent, 
				LinearLayout.LayoutParams.MatchParent);

			_swipeView.AddView (page);

			page.Click += (s, e) => 
			{
				try
				{
					// A null or malformed link throws when the Uri is built; the exception is
					// swallowed and the tap does nothing.
					Device.OpenUri (new System.Uri (item.Link));
				}
				catch (Exception)
				{
				}
			};
		}
	}
}
