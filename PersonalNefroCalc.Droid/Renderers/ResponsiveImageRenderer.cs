/*
 * Android renderer for the ResponsiveImage control that turns raw touch events on the native view
 * into the control's touch-down, touch-up and tap notifications. OnElementChanged attaches
 * HandleTouch to the native Touch event when the first element arrives and detaches it when the
 * element goes away. HandleTouch records the view's bounds on Down. On Up or Cancel it reports
 * touch-up, and it reports a tap only for an Up whose point still lies inside the recorded bounds.
 */
using System;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using PersonalNefroCalc.Droid.Renderers;
using PersonalNefroCalc.Controls;
using Android.Graphics;
using Android.Widget;
using ImageView = Android.Widget.ImageView;
using GestureDetector = Android.Views.GestureDetector;
using Android.Content.Res;
using Android.Views;
using Android.Util;

[assembly: ExportRenderer (typeof (ResponsiveImage), typeof (ResponsiveImageRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
    public class ResponsiveImageRenderer : ImageRenderer
    {
        /// <summary>
        /// Null when the element is not a ResponsiveImage, so the _On handlers below then do
        /// nothing.
        /// </summary>
        private ResponsiveImage _element;
        /// <summary>
        /// View bounds in the parent's coordinates, captured on Down and reused to test the Up
        /// point.
        /// </summary>
        private Rectangle _viewRect;
        private void _OnTap(MotionEvent e)
        {
            if(_element != null)
            {
                _element.RaiseTap();
            }
        }
        private void _OnUp(MotionEvent e)
        {
            if(_element != null)
            {
                _element.RaiseTouchUp();
            }
        }
        private void _OnDown(MotionEvent e)
        {
            if(_element != null)
            {
                _element.RaiseTouchDown();
            }
        }
        protected override void OnElementChanged (ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged (e);
            if (e.NewElement == null)
            {
                Touch -= HandleTouch;
            }
            // Subscribes only when there was no previous element, so the handler is attached once
            // rather than on every element change.
            if (e.OldElement == null)
            {
                _element = e.NewElement as ResponsiveImage;
                Touch += HandleTouch;
            }
        }
        void HandleTouch(object sender, global::Android.Views.View.TouchEventArgs e)
        {
            var view = (global::Android.Views.View)sender;

            if(e.Event.Action == MotionEventActions.Down)
            {
                _viewRect = Rectangle.FromLTRB(view.Left, view.Top, view.Right, view.Bottom);
                _OnDown(e.Event);
            }
            // Cancel counts as a release so that every touch-down is paired with a touch-up, but
            // it never yields a tap.
            if(e.Event.Action == MotionEventActions.Up ||
               e.Event.Action == MotionEventActions.Cancel)
            {
                _OnUp(e.Event);
                // GetX/GetY are relative to the view, so adding Left/Top moves them into the
                // parent coordinates of _viewRect: for a view with Left 100, a touch at X 30 tests
                // 130 against the range 100 to Right.
                if(e.Event.Action == MotionEventActions.Up &&
                    _viewRect.Contains(view.Left + e.Event.GetX(), view.Top + e.Event.GetY()))
                {
                    _OnTap(e.Event);
                }
            }
        }
    }
}
