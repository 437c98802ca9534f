/*
 * Forwards Android gesture callbacks to optional delegates passed to the constructor, and turns
 * horizontal scrolling into swipe directions. Each tap or press override runs its delegate when
 * one was given, then returns whatever the base SimpleOnGestureListener returns, so a delegate
 * cannot mark an event consumed. OnScroll calls the swipe delegate with Left or Right whenever the
 * scroll step exceeds one pixel. Trace only affects console logging; OnFling and OnScroll log
 * whether it is set or not.
 */
using System;
using Android.Views;

namespace PersonalNefroCalc.Droid
{
	internal class DelegateGestureDetector : GestureDetector.SimpleOnGestureListener
	{
		private const int SWIPE_THRESHOLD = 100;
		private const int SWIPE_VELOCITY_THRESHOLD = 100;

		/// <summary>
		/// When true, the tap, press and double-tap overrides write their own name to the console
		/// before running their delegate.
		/// </summary>
		public bool Trace { get; set; }

		readonly Action<MotionEvent> _OnLongPress;
		readonly Action<MotionEvent> _OnDoubleTap;
		readonly Action<MotionEvent> _OnDoubleTapEvent;
		readonly Action<MotionEvent> _OnSingleTapUp;
		readonly Action<MotionEvent> _OnDown;
		readonly Action<MotionEvent> _OnShowPress;
		readonly Action<MotionEvent> _OnSingleTapConfirmed;
		readonly Action<SwipeDirection> _OnSwipe;

		/// <summary>
		/// Every handler may be left null and is then skipped, so a caller can pass only the
		/// gestures it needs, such as onSwipe alone.
		/// </summary>
		public DelegateGestureDetector
			(Action<MotionEvent> onLongPress = null,
			Action<MotionEvent> onDoubleTap = null,
			Action<MotionEvent> onDoubleTapEvent = null,
			Action<MotionEvent> onSingleTapUp = null,
			Action<MotionEvent> onDown = null,
			Action<MotionEvent> onShowPress = null,
			Action<MotionEvent> onSingleTapConfirmed = null,
			Action<SwipeDirection> onSwipe = null)
		{
			_OnSwipe = onSwipe;
			_OnLongPress = onLongPress;
			_OnDoubleTap = onDoubleTap;
			_OnDoubleTapEvent = onDoubleTapEvent;
			_OnSingleTapUp = onSingleTapUp;
			_OnDown = onDown;
			_OnShowPress = onShowPress;
			_OnSingleTapConfirmed = onSingleTapConfirmed;
		}

		public override void OnLongPress(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnLongPress");

			if (_OnLongPress != null)
				_OnLongPress(e);

			base.OnLongPress(e);
		}

		public override bool OnDoubleTap(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnDoubleTap");

			if (_OnDoubleTap != null)
				_OnDoubleTap(e);

			// The result comes from the base listener, not from the delegate, even when a delegate
			// ran.
			return base.OnDoubleTap(e);
		}

		public override bool OnDoubleTapEvent(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnDoubleTapEvent");

			if (_OnDoubleTapEvent != null)
				_OnDoubleTapEvent(e);

			return base.OnDoubleTapEvent(e);
		}

		public override bool OnSingleTapUp(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnSingleTapUp");

			if (_OnSingleTapUp != null)
				_OnSingleTapUp(e);

			return base.OnSingleTapUp(e);
		}

		public override bool OnDown(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnDown");

			if (_OnDown != null)
				_OnDown(e);

			return base.OnDown(e);
		}

		public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
		{
			Console.WriteLine("OnFling");
			return base.OnFling(e1, e2, velocityX, velocityY);
		}

		/// <summary>
		/// distanceX is the step since the previous scroll callback, previous X minus current X,
		/// not the total drag. A finger moving from x 200 to 190 gives 10, so Left is raised. A
		/// single drag usually brings many scroll callbacks, so it can raise the swipe delegate
		/// many times.
		/// </summary>
		public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
		{
			Console.WriteLine("OnScroll: {0} {1}", distanceX, distanceY);

			// Steps of one pixel or less in either direction, such as 1 or -0.5, raise no swipe.
			if (Math.Abs(distanceX) > 1f)
			{
				if (distanceX > 0 && _OnSwipe != null)
					_OnSwipe(SwipeDirection.Left);
				else if (distanceX < 0 && _OnSwipe != null)
					_OnSwipe(SwipeDirection.Right);
			}
			return base.OnScroll(e1, e2, distanceX, distanceY);
		}

		public override void OnShowPress(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnShowPress");

			if (_OnShowPress != null)
				_OnShowPress(e);

			base.OnShowPress(e);
		}

		public override bool OnSingleTapConfirmed(MotionEvent e)
		{
			if (Trace)
				Console.WriteLine("OnSingleTapConfirmed");

			if (_OnSingleTapConfirmed != null)
				_OnSingleTapConfirmed(e);

			return base.OnSingleTapConfirmed(e);
		}
	}
}
