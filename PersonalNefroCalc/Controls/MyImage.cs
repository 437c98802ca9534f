/*
 * Image whose Dispose runs an optional DisposeAction; with no action set, Dispose does nothing.
 */
using System;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class MyImage: Image, IDisposable
	{
		public Action DisposeAction { get; set; }

		public void Dispose()
		{
			if (DisposeAction != null)
			{
				DisposeAction();
			}
		}
	}
}
