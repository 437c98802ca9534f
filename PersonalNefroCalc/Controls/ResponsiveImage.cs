/*
 * Image whose touch events are raised by outside callers through the Raise methods; every event
 * carries empty arguments.
 */
using System;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class ResponsiveImage: MyImage
	{
		public event EventHandler TouchDown;
		public event EventHandler TouchUp;
		public event EventHandler Tap;
		public event EventHandler Once;

		public void RaiseTouchDown()
		{
			if (TouchDown != null)
			{
				TouchDown(this, EventArgs.Empty);
			}
		}

		public void RaiseTouchUp()
		{
			if (TouchUp != null)
			{
				TouchUp(this, EventArgs.Empty);
			}
		}

		public void RaiseTap()
		{
			if (Tap != null)
			{
				Tap(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Once is raised at most once per instance: the first RaiseOnce call clears the flag even
		/// when no handler is attached, and later calls do nothing.
		/// </summary>
		private bool _once = true;
		public void RaiseOnce()
		{
			if (_once)
			{
				_once = false;
				if (Once != null)
				{
					Once(this, EventArgs.Empty);
				}
			}
		}
		public ResponsiveImage() : base() { }
		public ResponsiveImage(string source)
		{
			Source = source;
		}
	}
}
