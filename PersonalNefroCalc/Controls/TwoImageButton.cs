/*
 * Makes a button from two images stacked in one grid cell: a normal image and a pressed image that
 * starts hidden. Touch down shows the pressed image and touch up restores the normal one. A tap
 * raises Tap and then runs Command. Clean disposes both images, after which the press handlers do
 * nothing. ResponsiveTextButton fixes the two images and lays a centred text label over them.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class TwoImageButton : Grid
	{
		private readonly string _source;

		public string SourcePressed { get; private set; }

		private ResponsiveImage _image1, _image2;

		public event EventHandler Tap;

		public ICommand Command { get; set; }

		public TwoImageButton(string source, string pressedSource = null)
		{
			_source = source;
			// Without a pressed source, "_pressed" is appended, so "ok" gives "ok_pressed".
			SourcePressed = pressedSource ?? source + "_pressed";
			_image1 = new ResponsiveImage(_source);
			_image2 = new ResponsiveImage(SourcePressed){IsVisible = false, InputTransparent = true};

			Children.Add(_image1);
			Children.Add(_image2);

			ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star) });
			_image1.TouchDown += _Press;
			_image1.TouchUp += _UnPress;
			_image2.TouchDown += _Press;
			_image2.TouchUp += _UnPress;

			_image1.Tap += (s, e) => _OnTap();
			_image2.Tap += (s, e) => _OnTap();
		}
		
		private void _OnTap()
		{
			// Pressing and releasing in the same call leaves the normal image visible.
			_Press(null,null); _UnPress(null,null);
			if (Tap != null) Tap(this,EventArgs.Empty);
			if (Command != null) Command.Execute(null);
		}

		public Aspect Aspect
		{
			get { return _image1.Aspect; }
			set
			{
				_image1.Aspect = value;
				_image2.Aspect = value;
			}
		}

		private void _Press(object sender, EventArgs args)
		{
			// After Clean both image fields are null, so this early return stops late touch events
			// from using them.
			if (_isCleaning) return;
			_image2.IsVisible = true;
			_image1.IsVisible = false;
		}

		private void _UnPress(object sender, EventArgs args)
		{
			if (_isCleaning) return;
			_image1.IsVisible = true;
			_image2.IsVisible = false;
		}

		private bool _isCleaning = false;
		/// <summary>
		/// Sets the flag first so press handlers stop, then drops the sources, disposes and removes
		/// both images; Aspect must not be used afterwards, because the image fields are then null.
		/// </summary>
		public virtual void Clean()
		{
			_isCleaning = true;
			_image1.Source = null;
			_image1.Dispose();
			_image2.Source = null;
			_image2.Dispose();
			_image1 = null;
			_image2 = null;
			Children.Clear();
		}
	}

	class ResponsiveTextButton : TwoImageButton
	{
		private Label _label;

		public ResponsiveTextButton(string text) : base("small_button","small_button_pressed")
		{
			// The label ignores input so that touches reach the images beneath, and it is added
			// after them so that it is drawn on top.
			_label = new Label
			{
				Text = text,
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center,
				InputTransparent = true,
				TextColor = Color.FromHex("#666666"),
				FontFamily = App.Globals.FontButton.FontFamily,
				FontSize = App.Globals.FontButton.FontSize
			};

			Children.Add(_label);
		}

		public string Text
		{
			get { return _label.Text; }
			set { _label.Text = value; }
		}
	}
}
