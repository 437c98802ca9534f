// Stand-in for Forms' Android platform layer (Xamarin.Forms.Platform.Android), which the served
// package ships only for MonoAndroid: Forms.Init, FormsApplicationActivity.LoadApplication, the
// renderer base classes and Platform.CreateRendererWithContext. Renderers are made for the
// elements a run asks for; nothing is drawn.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		/// <summary>
		/// Sets the Android platform, its device info and system resources, and registers the
		/// renderers and services that the loaded assemblies export.
		/// </summary>
		public static void Init(Context activity, global::Android.OS.Bundle bundle)
		{
			Context = activity;
			Device.PlatformServices = new AndroidPlatformServices();
			Device.Info = new AndroidDeviceInfo();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources()
			{
				// This stub returns an empty dictionary, unlike Forms on Android, whose provider
				// fills in the device text styles.
				return new ResourceDictionary();
			}
		}

		class AndroidDeviceInfo : DeviceInfo
		{
			public override Size PixelScreenSize { get { return new Size(global::Android.Views.Display.Width, global::Android.Views.Display.Height); } }
			public override Size ScaledScreenSize { get { return new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor); } }
			public override double ScalingFactor { get { return global::Android.Views.Display.Density; } }
		}

		class AndroidTicker : Ticker
		{
			Timer _timer;

			protected override void EnableTimer()
			{
				_timer = new Timer(_ => global::Android.App.Host.Post(() => SendSignals()), null, 16, 16);
			}

			protected override void DisableTimer()
			{
				if (_timer != null) _timer.Dispose();
				_timer = null;
			}
		}

		class AndroidPlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired { get { return !global::Android.App.Host.IsMainThread; } }
			public string RuntimePlatform { get { return Device.Android; } }
			/// <summary>
			/// Always Light here, whatever the device setting, unlike Forms, which reads the
			/// current UI mode.
			/// </summary>
			public OSAppTheme RequestedTheme { get { return OSAppTheme.Light; } }

			public void BeginInvokeOnMainThread(Action action) { global::Android.App.Host.Post(action); }
			public Ticker CreateTicker() { return new AndroidTicker(); }
			public Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
			public string GetHash(string input) { return GetMD5Hash(input); }

			public string GetMD5Hash(string input)
			{
				using (var md5 = System.Security.Cryptography.MD5.Create())
					return string.Concat(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
			}

			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size)
				{
					case NamedSize.Micro: return 10;
					case NamedSize.Small: return 14;
					case NamedSize.Large: return 22;
					default: return 18;
				}
			}

			public Color GetNamedColor(string name) { return Color.Default; }

			/// <summary>
			/// Remote streams here and isolated storage on the next member throw, unlike Forms,
			/// which downloads the stream and returns the app's store.
			/// </summary>
			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) { throw new NotSupportedException(); }

			public IIsolatedStorageFile GetUserStoreForApplication() { throw new NotSupportedException(); }

			/// <summary>
			/// A link is opened with an ActionView intent.
			/// </summary>
			public void OpenUriAction(Uri uri)
			{
				global::Android.App.Host.Current.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));
			}

			public void StartTimer(TimeSpan interval, Func<bool> callback)
			{
				Timer timer = null;
				timer = new Timer(_ => global::Android.App.Host.Post(() => { if (!callback()) timer.Dispose(); }), null, interval, interval);
			}

			public void QuitApplication() { }

			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
			{
				// A fixed 40 by 20 here for every view and constraint, unlike Forms, which
				// measures the native view.
				return new SizeRequest(new Size(40, 20));
			}
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	/// <summary>
	/// The activity that hosts the Forms application.
	/// </summary>
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		static readonly object _alerts = new object();

		/// <summary>
		/// The app's pages become platform-enabled, pages added later too, so alerts reach the
		/// platform, which shows them as dialogs.
		/// </summary>
		protected void LoadApplication(Application application)
		{
			MessagingCenter.Unsubscribe<Page, AlertArguments>(_alerts, Page.AlertSignalName);
			MessagingCenter.Subscribe<Page, AlertArguments>(_alerts, Page.AlertSignalName, (page, args) => ShowAlert(args));
			application.DescendantAdded += (s, e) => Enable(e.Element);
			foreach (var element in application.MainPage.Descendants().Concat(new[] { application.MainPage }))
			{
				Enable(element);
				var navigation = element as INavigationPageController;
				if (navigation == null) continue;
				navigation.PushRequested += Transition;
				navigation.PopRequested += Transition;
			}
			var d = global::Android.Views.Display.Density;
			var screen = new Rectangle(0, 0, global::Android.Views.Display.Width / d, (global::Android.Views.Display.Height - global::Android.App.Host.StatusBarHeight) / d);
			var drawer = application.MainPage as IMasterDetailPageController;
			if (drawer != null)
			{
				drawer.DetailBounds = screen;
				drawer.MasterBounds = screen;
			}
			application.MainPage.Layout(screen);
		}

		/// <summary>
		/// An animated push or pop takes as long as its transition.
		/// </summary>
		static void Transition(object sender, NavigationRequestedEventArgs e)
		{
			if (e.Animated) e.Task = Task.Delay(250).ContinueWith(t => true);
		}

		static void Enable(Element element)
		{
			var visual = element as VisualElement;
			if (visual != null) visual.IsPlatformEnabled = true;
		}

		static void ShowAlert(AlertArguments args)
		{
			var context = global::Android.App.Host.Current;
			var dialog = new global::Android.App.Dialog(context);
			dialog.SetTitle(args.Title);
			var layout = new LinearLayout(context) { Orientation = Orientation.Vertical };
			layout.AddView(new TextView(context) { Text = args.Message });
			foreach (var answer in new[] { args.Accept, args.Cancel })
			{
				if (answer == null) continue;
				var button = new global::Android.Widget.Button(context) { Text = answer };
				var result = answer == args.Accept;
				button.Click += (s, e) =>
				{
					dialog.Dismiss();
					args.SetResult(result);
				};
				layout.AddView(button);
			}
			dialog.SetContentView(layout);
			dialog.Show();
		}
	}

	public interface IVisualElementRenderer : IRegisterable
	{
		VisualElement Element { get; }
		global::Android.Views.View View { get; }
		void SetElement(VisualElement element);
	}

	public static class Platform
	{
		/// <summary>
		/// The renderer registered for the element's type (or the nearest base type) with the element
		/// set on it.
		/// </summary>
		public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
		{
			// An element type with no registered renderer gives null here and then fails on
			// SetElement, unlike Forms, which falls back to a default renderer.
			var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element);
			renderer.SetElement(element);
			return renderer;
		}
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; private set; }
		public TElement NewElement { get; private set; }
	}

	/// <summary>
	/// A native view group for an element; it takes the element's bounds in pixels.
	/// </summary>
	public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		public TElement Element { get; private set; }

		VisualElement IVisualElementRenderer.Element { get { return Element; } }
		global::Android.Views.View IVisualElementRenderer.View { get { return this; } }

		void IVisualElementRenderer.SetElement(VisualElement element)
		{
			SetElement((TElement) element);
		}

		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null) old.SizeChanged -= OnSizeChanged;
			Element = element;
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
			if (element != null)
			{
				element.SizeChanged += OnSizeChanged;
				OnSizeChanged(element, EventArgs.Empty);
			}
		}

		void OnSizeChanged(object sender, EventArgs e)
		{
			var d = global::Android.Views.Display.Density;
			var b = Element.Bounds;
			Layout((int) (b.X * d), (int) (b.Y * d), (int) ((b.X + Math.Max(0, b.Width)) * d), (int) ((b.Y + Math.Max(0, b.Height)) * d));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
		}
	}

	public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
	{
		public TNativeView Control { get; private set; }

		protected void SetNativeControl(TNativeView control)
		{
			Control = control;
			AddView(control);
		}
	}

	public class ViewRenderer : ViewRenderer<View, global::Android.Views.View>
	{
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
	}

	public class ImageRenderer : ViewRenderer<Image, ImageView>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
		{
			base.OnElementChanged(e);
			// No image source is loaded into the view here, unlike Forms' image renderer.
			if (Control == null) SetNativeControl(new ImageView(Context));
		}
	}

	public class LabelRenderer : ViewRenderer<Label, TextView>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (Control == null) SetNativeControl(new TextView(Context));
			Control.Text = e.NewElement.FormattedText != null ? e.NewElement.FormattedText.ToString() : e.NewElement.Text;
		}
	}

	/// <summary>
	/// Text typed into the native field goes to the entry.
	/// </summary>
	public class EntryRenderer : ViewRenderer<Entry, EditText>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				SetNativeControl(new EditText(Context));
				Control.TextChanged += (s, a) => Element.Text = Control.Text;
			}
			Control.Text = e.NewElement.Text;
		}
	}

	public class PickerRenderer : ViewRenderer<Picker, EditText>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
		{
			base.OnElementChanged(e);
			// The field stays empty here, showing neither title nor selected item, unlike Forms.
			if (Control == null) SetNativeControl(new EditText(Context));
		}
	}

	/// <summary>
	/// A drawer: the detail's view first, then the master's, each with drawer layout params.
	/// </summary>
	public class MasterDetailRenderer : global::Android.Support.V4.Widget.DrawerLayout, IVisualElementRenderer
	{
		public VisualElement Element { get; private set; }
		global::Android.Views.View IVisualElementRenderer.View { get { return this; } }

		public void SetElement(VisualElement element)
		{
			Element = element;
			foreach (var page in new[] { ((MasterDetailPage) element).Detail, ((MasterDetailPage) element).Master })
			{
				// Both containers stay empty here, so neither page is rendered into the drawer,
				// unlike Forms.
				var container = new global::Android.Views.ViewGroup(Context);
				container.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
				AddView(container);
			}
		}
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color color)
		{
			return new global::Android.Graphics.Color((int) (color.R * 255), (int) (color.G * 255), (int) (color.B * 255), (int) (color.A * 255));
		}
	}

	public static class FontExtensions
	{
		public static global::Android.Graphics.Typeface ToTypeface(this Font font)
		{
			// Only bold is mapped here and italic is dropped, unlike Forms.
			return new global::Android.Graphics.Typeface(font.FontFamily, font.FontAttributes.HasFlag(FontAttributes.Bold) ? global::Android.Graphics.TypefaceStyle.Bold : global::Android.Graphics.TypefaceStyle.Normal);
		}
	}
}
