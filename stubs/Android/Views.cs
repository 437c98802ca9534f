// Stand-in for Mono.Android's views, widgets and graphics (Android.Views, Android.Widget,
// Android.Graphics, Android.Util, Android.Text, Android.Animation, the support DrawerLayout): a plain
// screen of 720 x 1280 pixels at density 2. DispatchTouchEvent raises Touch and then OnTouchEvent,
// PerformClick raises Click, ObjectAnimator.Start sets the end value. Nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Util
{
	public class DisplayMetrics
	{
		public float Density;
		public int HeightPixels;
		public int WidthPixels;
	}
}

namespace Android.Views
{
	public enum SoftInput
	{
		AdjustPan = 32
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	[Flags]
	public enum GravityFlags
	{
		Left = 3,
		Top = 48,
		Center = 17
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	class WindowManager : IWindowManager
	{
		public Display DefaultDisplay
		{
			get { return new Display(); }
		}
	}

	/// <summary>
	/// The device's one screen: 720 x 1280 pixels at density 2, with no navigation bar.
	/// </summary>
	public class Display
	{
		public const int Width = 720, Height = 1280;
		public const float Density = 2;

		public void GetMetrics(Util.DisplayMetrics outMetrics)
		{
			outMetrics.Density = Density;
			outMetrics.WidthPixels = Width;
			outMetrics.HeightPixels = Height;
		}

		public void GetRealMetrics(Util.DisplayMetrics outMetrics)
		{
			outMetrics.Density = Density;
			outMetrics.WidthPixels = Width;
			outMetrics.HeightPixels = Height;
		}

		public void GetRealSize(Graphics.Point outSize)
		{
			outSize.X = Width;
			outSize.Y = Height;
		}
	}

	public sealed class MotionEvent
	{
		readonly float _x, _y;

		MotionEvent(MotionEventActions action, float x, float y, float rawX, float rawY)
		{
			Action = action;
			_x = x;
			_y = y;
			RawX = rawX;
			RawY = rawY;
		}

		/// <summary>
		/// A touch at x, y in the view; its raw position on the screen is the same.
		/// </summary>
		public static MotionEvent Obtain(MotionEventActions action, float x, float y)
		{
			return new MotionEvent(action, x, y, x, y);
		}

		public MotionEventActions Action { get; private set; }
		public float RawX { get; private set; }
		public float RawY { get; private set; }
		public float GetX() { return _x; }
		public float GetY() { return _y; }
	}

	public class View : Java.Lang.Object
	{
		public View() : this(App.Host.Current)
		{
		}

		public View(Content.Context context)
		{
			Context = context;
		}

		public Content.Context Context { get; private set; }
		public Content.Res.Resources Resources { get { return Content.Res.Resources.Instance; } }
		public ViewGroup Parent { get; internal set; }

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width { get { return Right - Left; } }
		public int Height { get { return Bottom - Top; } }

		public ViewStates Visibility { get; set; }
		public float TranslationX { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Graphics.Color BackgroundColor { get; private set; }
		public Graphics.Drawables.Drawable Background { get; private set; }

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; private set; }
		}

		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler Click;

		/// <summary>
		/// A touch goes to the Touch handlers first; when none handles it, to OnTouchEvent.
		/// </summary>
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			var h = Touch;
			if (h != null)
			{
				var args = new TouchEventArgs(true, e);
				h(this, args);
				if (args.Handled) return true;
			}
			return OnTouchEvent(e);
		}

		/// <summary>
		/// Always false here, so a Down and Up pair never turns into a Click. On Android a
		/// clickable view handles the touch itself and performs its click on the up action.
		/// </summary>
		public virtual bool OnTouchEvent(MotionEvent e)
		{
			return false;
		}

		public bool PerformClick()
		{
			var h = Click;
			if (h == null) return false;
			h(this, EventArgs.Empty);
			return true;
		}

		public void Layout(int l, int t, int r, int b)
		{
			var changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout(changed, l, t, r, b);
		}

		protected virtual void OnLayout(bool changed, int l, int t, int r, int b)
		{
		}

		public void BringToFront()
		{
			if (Parent != null) Parent.BringChildToFront(this);
		}

		public void SetBackgroundColor(Graphics.Color color) { BackgroundColor = color; }
		public void SetBackgroundDrawable(Graphics.Drawables.Drawable d) { Background = d; }

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> _children = new List<View>();

		public ViewGroup()
		{
		}

		public ViewGroup(Content.Context context) : base(context)
		{
		}

		public int ChildCount { get { return _children.Count; } }

		/// <summary>
		/// A negative index throws ArgumentOutOfRangeException here, whereas Android's getChildAt
		/// gives null for any index outside 0 to ChildCount - 1.
		/// </summary>
		public View GetChildAt(int index)
		{
			return index < _children.Count ? _children[index] : null;
		}

		public virtual void AddView(View child)
		{
			AddView(child, child.LayoutParameters);
		}

		/// <summary>
		/// A view that already has a parent is added anyway and stays in the old parent's list too,
		/// whereas Android throws IllegalStateException for it. Null layout parameters stay null
		/// here, while Android's one-argument addView makes default ones.
		/// </summary>
		public virtual void AddView(View child, LayoutParams lp)
		{
			child.LayoutParameters = lp;
			child.Parent = this;
			_children.Add(child);
		}

		/// <summary>
		/// Removed children keep their Parent here, whereas Android clears the parent of each view
		/// it removes.
		/// </summary>
		public void RemoveAllViews()
		{
			_children.Clear();
		}

		internal void BringChildToFront(View child)
		{
			if (_children.Remove(child)) _children.Add(child);
		}

		public class LayoutParams
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width;
			public int Height;
		}
	}

	public interface IOnGestureListener : IJavaObject
	{
	}

	public class GestureDetector : Java.Lang.Object
	{
		/// <summary>
		/// The listener is dropped and the detector takes no touches, so none of the listener's
		/// callbacks is ever called. Android's detector calls them for the motion events it is fed.
		/// </summary>
		public GestureDetector(IOnGestureListener listener)
		{
		}

		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public virtual void OnLongPress(MotionEvent e) { }
			public virtual bool OnDoubleTap(MotionEvent e) { return false; }
			public virtual bool OnDoubleTapEvent(MotionEvent e) { return false; }
			public virtual bool OnSingleTapUp(MotionEvent e) { return false; }
			public virtual bool OnDown(MotionEvent e) { return false; }
			public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) { return false; }
			public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) { return false; }
			public virtual void OnShowPress(MotionEvent e) { }
			public virtual bool OnSingleTapConfirmed(MotionEvent e) { return false; }
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Content.Context context) : base(context)
		{
		}

		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; private set; }

		public void SetGravity(GravityFlags gravity)
		{
			Gravity = gravity;
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public LayoutParams(int width, int height, float weight) : base(width, height)
			{
				Weight = weight;
			}

			public float Weight;
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Content.Context context) : base(context)
		{
		}
	}

	public class TextView : View
	{
		public TextView(Content.Context context) : base(context)
		{
		}

		string _text;

		public event EventHandler TextChanged;

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				var h = TextChanged;
				if (h != null) h(this, EventArgs.Empty);
			}
		}

		public float TextSize { get; set; }
		public GravityFlags Gravity { get; set; }
		public Graphics.Typeface Typeface { get; set; }
		public Graphics.Color TextColor { get; private set; }
		public Text.Util.MatchOptions AutoLinkMask { get; set; }
		public Text.Method.IMovementMethod MovementMethod { get; set; }
		public Text.Method.IKeyListener KeyListener { get; set; }
		public Text.InputTypes InputType { get; set; }
		public int MaxWidth { get; private set; }

		/// <summary>
		/// Only a maximum is kept here. Android's setWidth makes the view exactly that many pixels
		/// wide by setting both its minimum and maximum width.
		/// </summary>
		public void SetWidth(int pixels) { MaxWidth = pixels; }
		public void SetTextColor(Graphics.Color color) { TextColor = color; }

		/// <summary>
		/// The style is ignored here, whereas Android fakes a bold or italic that the typeface
		/// lacks.
		/// </summary>
		public void SetTypeface(Graphics.Typeface tf, Graphics.TypefaceStyle style)
		{
			Typeface = tf;
		}
	}

	public class EditText : TextView
	{
		public EditText(Content.Context context) : base(context)
		{
			KeyListener = new Text.Method.TextKeyListener();
			InputType = Android.Text.InputTypes.ClassText;
		}
	}

	public class Button : TextView
	{
		public Button(Content.Context context) : base(context)
		{
		}
	}

	public class ImageView : View
	{
		public ImageView(Content.Context context) : base(context)
		{
		}

		public Graphics.Drawables.Drawable Drawable { get; private set; }
		public ScaleType Scale { get; private set; }

		public void SetImageDrawable(Graphics.Drawables.Drawable drawable) { Drawable = drawable; }
		public void SetScaleType(ScaleType scaleType) { Scale = scaleType; }

		public sealed class ScaleType
		{
			public static readonly ScaleType CenterCrop = new ScaleType();
			public static readonly ScaleType FitXy = new ScaleType();
			public static readonly ScaleType FitCenter = new ScaleType();
		}
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		ClassText = 1,
		TextFlagNoSuggestions = 524288
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod
	{
	}

	public interface IKeyListener
	{
	}

	class TextKeyListener : IKeyListener
	{
	}

	public class LinkMovementMethod : IMovementMethod
	{
		public static readonly LinkMovementMethod Instance = new LinkMovementMethod();
	}
}

namespace Android.Text.Util
{
	[Flags]
	public enum MatchOptions
	{
		WebUrls = 1,
		EmailAddresses = 2
	}
}

namespace Android.Graphics
{
	public class Point
	{
		public int X;
		public int Y;
	}

	public struct Color
	{
		public Color(int r, int g, int b, int a)
		{
			R = (byte) r;
			G = (byte) g;
			B = (byte) b;
			A = (byte) a;
		}

		public byte R, G, B, A;

		public static readonly Color Black = new Color(0, 0, 0, 255);
		public static readonly Color White = new Color(255, 255, 255, 255);
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1
	}

	public class Typeface
	{
		public Typeface(string family, TypefaceStyle style)
		{
			Family = family;
			Style = style;
		}

		public string Family { get; private set; }
		public TypefaceStyle Style { get; private set; }

		public static readonly Typeface DefaultBold = new Typeface(null, TypefaceStyle.Bold);
	}

	public class RectF
	{
		public RectF(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Left, Top, Right, Bottom;
	}

	public class Paint
	{
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }
		public Style PaintStyle { get; private set; }

		public void SetStyle(Style style) { PaintStyle = style; }

		public enum Style
		{
			Fill,
			Stroke
		}
	}

	public class ColorFilter
	{
	}

	/// <summary>
	/// A canvas that draws nothing.
	/// </summary>
	public class Canvas
	{
		public int Width { get; set; }
		public int Height { get; set; }
		public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
		public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public abstract void Draw(Canvas canvas);
		public abstract void SetAlpha(int alpha);
		public abstract void SetColorFilter(ColorFilter cf);
		public abstract int Opacity { get; }
	}

	/// <summary>
	/// A drawable of the app's resources, by id.
	/// </summary>
	public class ResourceDrawable : Drawable
	{
		public ResourceDrawable(int id)
		{
			Id = id;
		}

		public int Id { get; private set; }
		public override void Draw(Canvas canvas) { }
		public override void SetAlpha(int alpha) { }
		public override void SetColorFilter(ColorFilter cf) { }
		public override int Opacity { get { return -1; } }
	}
}

namespace Android.Animation
{
	public class PropertyValuesHolder
	{
		internal string Property;
		internal float[] Values;

		public static PropertyValuesHolder OfFloat(string propertyName, params float[] values)
		{
			return new PropertyValuesHolder { Property = propertyName, Values = values };
		}
	}

	/// <summary>
	/// Start sets the end value of each property at once.
	/// </summary>
	public class ObjectAnimator
	{
		object _target;
		PropertyValuesHolder[] _values;

		public static ObjectAnimator OfPropertyValuesHolder(Java.Lang.Object target, params PropertyValuesHolder[] values)
		{
			return new ObjectAnimator { _target = target, _values = values };
		}

		/// <summary>
		/// The duration is ignored here, whereas Android spreads the change over it.
		/// </summary>
		public ObjectAnimator SetDuration(long duration)
		{
			return this;
		}

		public void Start()
		{
			foreach (var v in _values)
				_target.GetType().GetProperty(v.Property).SetValue(_target, v.Values[v.Values.Length - 1]);
		}
	}
}

namespace Android.Support.V4.Widget
{
	public class DrawerLayout : Android.Views.ViewGroup
	{
		public new class LayoutParams : Android.Views.ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}
		}
	}
}
