/*
 * Builds a checkbox from two stacked images: a back image that is always shown and a check mark
 * that is shown only while IsChecked is true. Tapping either image toggles the state.
 */
using System;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	class ImageCheckBox : RelativeLayout
	{
		private readonly ResponsiveImage _imageBack;
		private readonly ResponsiveImage _imageCheck;

		public event EventHandler IsCheckedChanged;

		private bool _isChecked;

		public ImageCheckBox()
		{
			_imageBack = new ResponsiveImage("checkbox_back");
			_imageCheck = new ResponsiveImage("checkbox_check");

			Children.Add(_imageBack, xConstraint:Constraint.Constant(0));
			// The mark's position and width scale with the back image's width, so a back image 56
			// wide puts the mark at x 10 with width 37; y is also divided by the screen Dpi.
			Children.Add(_imageCheck,
				Constraint.RelativeToView(_imageBack, (l, p) => p.Width/56*10),
				Constraint.RelativeToView(_imageBack, (l, p) => p.Width/56*10/App.Globals.Dpi*0.8),
				Constraint.RelativeToView(_imageBack, (l, p) => p.Width/56*37));

			_imageCheck.IsVisible = false;
			_imageBack.Tap += (s, e) =>
			{
				IsChecked = !IsChecked;
			};
			_imageCheck.Tap += (s, e) =>
			{
				IsChecked = !IsChecked;
			};
		}

		public bool IsChecked
		{
			get { return _isChecked; }
			set
			{
				// Assigning the current value does nothing, so the event fires only on a real
				// change, and it fires before the mark's visibility is updated.
				if (value != _isChecked)
				{
					_isChecked = value;
					if (IsCheckedChanged!=null) IsCheckedChanged.Invoke(this, EventArgs.Empty);
					_imageCheck.IsVisible = _isChecked;
				}
			}
		}
	}

}
