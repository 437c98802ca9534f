/*
 * Renders ResponsiveButton as a RelativeLayout holding an optional image and a full-size overlay
 * in OverlayColor that shows while the button is pressed. On Down, HandleTouch stores the view's
 * bounds, shows the overlay and raises TouchDown. On Up or Cancel it hides the overlay and raises
 * TouchUp. It raises Tap only for an Up that lands inside the stored bounds. The touch
 * subscription is added on first attach and removed when the element goes away.
 */
using System;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using PersonalNefroCalc.Controls;
using Android.Graphics;
using Android.Views;

[assembly: ExportRenderer (typeof (ResponsiveButton), typeof (PersonalNefroCalc.Droid.Renderers.ResponsiveButtonRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal static class ImageExtensions
	{
		/// <summary>
		/// AspectFill maps to CenterCrop, which fills and crops. Fill maps to FitXy, which
		/// stretches. Every other value, including AspectFit, maps to FitCenter, which shows the
		/// whole image centred.
		/// </summary>
		public static ImageView.ScaleType ToScaleType(this Aspect aspect)
		{
			switch (aspect)
			{
			case Aspect.AspectFill:
				return ImageView.ScaleType.CenterCrop;
			case Aspect.Fill:
				return ImageView.ScaleType.FitXy;
			default:
				return ImageView.ScaleType.FitCenter;
			}
		}
	}

	internal class ResponsiveButtonRenderer : ViewRenderer
	{
		private ResponsiveButton _element;
		private Android.Views.View _overlay;
		/// <summary>
		/// The view's bounds in its parent's coordinates, captured on Down and checked on Up.
		/// </summary>
		private Rectangle _viewRect;

		protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged (e);

			if (e.NewElement == null) {
				Touch -= HandleTouch;
			}

			if (e.OldElement == null) {
				_element = (ResponsiveButton)e.NewElement;

				Touch += HandleTouch;

				var linear = new Android.Widget.RelativeLayout (Context);

				var fileImageSource = _element.Source as FileImageSource;
				if (fileImageSource != null && fileImageSource.File != null) {
					// The image is looked up by file name under drawable; a missing name gives id
					// 0 and the button shows no image.
					int resID = Resources.GetIdentifier (
						String.Concat ("drawable/", fileImageSource.File), "raw", Context.PackageName);				
					var image = new ImageView (Context);
					image.SetScaleType (_element.Aspect.ToScaleType ());
					if (resID != 0)
						image.SetImageDrawable (Resources.GetDrawable (resID));
					image.LayoutParameters = new LinearLayout.LayoutParams (
						LinearLayout.LayoutParams.MatchParent, 
						LinearLayout.LayoutParams.MatchParent);
					linear.AddView (image);
				}

				_overlay = new Android.Views.View (Context);
				_overlay.SetBackgroundColor (_element.OverlayColor.ToAndroid ());
				_overlay.LayoutParameters = new LinearLayout.LayoutParams (
					LinearLayout.LayoutParams.MatchParent, 
					LinearLayout.LayoutParams.MatchParent);
				linear.AddView (_overlay);
				// The overlay starts Gone; after the first release it is Invisible instead. Both
				// hide it.
				_overlay.Visibility = ViewStates.Gone;

				SetNativeControl (linear);
			}
		}

		private void _OnTap (global::Android.Views.MotionEvent e)
		{
			if (_element != null)
				_element.RaiseTap ();
		}

		private void _OnUp (MotionEvent e)
		{
			_overlay.Visibility = ViewStates.Invisible;
			if (_element != null)
				_element.RaiseTouchUp ();
		}

		private void _OnDown(MotionEvent e)
		{
			_overlay.Visibility = ViewStates.Visible;
			if (_element != null)
				_element.RaiseTouchDown ();
		}

		private void HandleTouch (object sender, TouchEventArgs e)
		{
			Android.Views.View view = (Android.Views.View)sender;
			if (e.Event.Action == MotionEventActions.Down) {
				_viewRect = new Rectangle (view.Left, view.Top, view.Width, view.Height);
				_OnDown (e.Event);
			} else if (e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel) {
				_OnUp (e.Event);
				// GetX and GetY are relative to the view, so Left and Top are added to match the
				// rectangle. With Left 100 and Width 50 the rectangle spans x 100 to 150; an Up at
				// GetX 60 gives 160, so TouchUp fires but Tap does not. Cancel never taps.
				if(e.Event.Action == MotionEventActions.Up && _viewRect.Contains (view.Left + e.Event.GetX (), view.Top + e.Event.GetY ()))
					_OnTap (e.Event);
			}
		}
	}
}
