/*
 * Renders StateButton as a sliding switch: a knob image over a background image, with the knob
 * moved by TranslationX. The knob rests at -14×ScaleX when off and +14×ScaleX when on. HandleTouch
 * records the raw X on Down. On Up or Cancel, a horizontal move beyond 7×ScaleX is treated as a
 * swipe, and it toggles only if it points toward the other state. A smaller move ending in Up is a
 * tap, which always toggles. _Toggle flips IsToggled and animates the knob over 100 ms.
 */
using System;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Widget;
using Android.Views;
using Android.Animation;
using Android.App;
using PersonalNefroCalc.Controls;

[assembly: ExportRenderer (typeof (PersonalNefroCalc.Controls.StateButton), typeof (PersonalNefroCalc.Droid.Renderers.StateButtonRenderer))]
namespace PersonalNefroCalc.Droid.Renderers
{
	internal class StateButtonRenderer : ViewRenderer
	{
		private PersonalNefroCalc.Controls.StateButton _element;
		private Android.Widget.RelativeLayout _grid;
		private ImageView _triggerHead;
		private ImageView _backGround;
		private readonly DelegateGestureDetector _listener;
		private readonly GestureDetector _detector;
		private readonly float _offsetX;
		private readonly float _width;
		private float _downX;
		private float _downY;

		public StateButtonRenderer ()
		{
			_listener = new DelegateGestureDetector (
				onSwipe: _OnSwipe) { Trace = true };
			_detector = new GestureDetector (_listener);
			// With ScaleX 2, the knob rests at -28 when off and 28 when on.
			_offsetX = (float)(-14 * App.Globals.ScaleX);
			_width = (float)(14 * App.Globals.ScaleX);
		}

		/// <summary>
		/// A swipe toward the side the knob is already on does nothing; for example, Right while
		/// IsToggled is true is ignored.
		/// </summary>
		private void _OnSwipe(SwipeDirection direction)
		{
			if(direction == SwipeDirection.Right && !_element.IsToggled)
				_Toggle ();
			else if(direction == SwipeDirection.Left && _element.IsToggled)
				_Toggle ();
		}

		private void _Toggle()
		{
			// Until the native view is built, _triggerHead is null and a toggle changes nothing,
			// not even IsToggled.
			if (_triggerHead != null)
			{
				_element.IsToggled = !_element.IsToggled;
				// The target side follows the new IsToggled, so a second tap during the animation
				// still sends the knob to the side of the state.
				var x = _element.IsToggled ? _width : _offsetX;
				var trans = PropertyValuesHolder.OfFloat ("TranslationX", x);
				var animator = ObjectAnimator.OfPropertyValuesHolder (_triggerHead, trans);
				animator.SetDuration (100);
				animator.Start ();
			}
		}

		private void _OnTap (global::Android.Views.MotionEvent e)
		{
			_Toggle ();
		}
				
		protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged (e);

			if (e.NewElement == null) {
				Touch -= HandleTouch;
			}

			if (e.OldElement == null) {

				_element = e.NewElement as PersonalNefroCalc.Controls.StateButton;

				_grid = new Android.Widget.RelativeLayout (Context);

				_backGround = new ImageView (Context);
				_backGround.SetImageDrawable (Resources.GetDrawable (Resource.Drawable.switcher_base));
				_backGround.SetScaleType (Aspect.Fill.ToScaleType ());
				_backGround.LayoutParameters = new ViewGroup.LayoutParams (
					ViewGroup.LayoutParams.MatchParent, 
					ViewGroup.LayoutParams.MatchParent);

				_triggerHead = new ImageView (Context);
				_triggerHead.SetImageDrawable (Resources.GetDrawable (Resource.Drawable.switcher_trigger));
				_triggerHead.SetScaleType (Aspect.Fill.ToScaleType ());
				_triggerHead.LayoutParameters = new ViewGroup.LayoutParams (
					ViewGroup.LayoutParams.MatchParent, 
					ViewGroup.LayoutParams.MatchParent);

				_grid.AddView (_backGround);
				_grid.AddView (_triggerHead);
				// The knob starts on the side of the element's start state.
				_triggerHead.TranslationX = _element.IsToggled ? _width : _offsetX;

				Touch += HandleTouch;

				SetNativeControl (_grid);
			}
		}

		void HandleTouch (object sender, TouchEventArgs e)
		{
			if (e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel)
			{
				// RawX is in screen coordinates, so the difference measures the finger's own
				// travel between Down and this event.
				float dx = e.Event.RawX - _downX;
				// With ScaleX 2 the threshold is 14 pixels, so lifting 20 pixels to the right of
				// the Down point counts as a Right swipe.
				double threshold = 7 * App.Globals.ScaleX;
				e.Handled = true;
				if (dx > threshold)
					_OnSwipe (SwipeDirection.Right);
				else if (dx < -threshold)
					_OnSwipe (SwipeDirection.Left);
				else if (e.Event.Action == MotionEventActions.Up) {
					_OnTap (e.Event);
				} else {
					// A Cancel with only a small move does nothing and leaves the event unhandled.
					e.Handled = false;
				}
			}

			// Down is marked handled so the view keeps receiving the later Up or Cancel for the
			// same gesture.
			if (e.Event.Action == MotionEventActions.Down) {
				_downX = e.Event.RawX;
				_downY = e.Event.RawY;
				e.Handled = true;
			}
		}
	}
}
