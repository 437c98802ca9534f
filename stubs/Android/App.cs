// Stand-in for Mono.Android's application side (Android.App, Android.Content, Android.OS,
// Android.Net): a plain device that launches activities, keeps SharedPreferences per name for the
// life of the process, is online, records the links it opens and the dialogs it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0
	}

	[Register("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";

		protected Context()
		{
		}

		protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public string PackageName
		{
			get { return "com.eat.android.personalnefrocalc"; }
		}

		public virtual Res.Resources Resources
		{
			get { return Res.Resources.Instance; }
		}

		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			var prefs = App.Host.Preferences;
			lock (prefs)
			{
				SharedPreferences p;
				if (!prefs.TryGetValue(name, out p))
					prefs[name] = p = new SharedPreferences();
				return p;
			}
		}

		public Java.Lang.Object GetSystemService(string name)
		{
			// Any name other than the connectivity service gives null in this stub, while Android
			// serves many other system services by name.
			return name == ConnectivityService ? new Net.ConnectivityManager() : null;
		}

		public virtual void StartActivity(Intent intent)
		{
			App.Host.Start(intent);
		}
	}

	[Register("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent(string action, Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Type Component { get; private set; }
		public string Action { get; private set; }
		public Net.Uri Data { get; private set; }
	}

	[Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public abstract void OnReceive(Context context, Intent intent);
	}

	public interface ISharedPreferences
	{
		bool GetBoolean(string key, bool defValue);
		long GetLong(string key, long defValue);
		string GetString(string key, string defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutLong(string key, long value);
		ISharedPreferencesEditor PutString(string key, string value);
		bool Commit();
	}

	/// <summary>
	/// Preferences of one name; an editor's changes are seen once committed.
	/// </summary>
	public class SharedPreferences : ISharedPreferences
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		T Get<T>(string key, T defValue)
		{
			lock (_values)
			{
				object v;
				// A key stored with another type gives the default here, whereas Android's
				// SharedPreferences throws ClassCastException in that case.
				return _values.TryGetValue(key, out v) && v is T ? (T) v : defValue;
			}
		}

		public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
		public long GetLong(string key, long defValue) { return Get(key, defValue); }
		public string GetString(string key, string defValue) { return Get(key, defValue); }

		public ISharedPreferencesEditor Edit()
		{
			return new Editor(this);
		}

		internal void Clear()
		{
			lock (_values) _values.Clear();
		}

		class Editor : ISharedPreferencesEditor
		{
			readonly SharedPreferences _prefs;
			readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

			public Editor(SharedPreferences prefs)
			{
				_prefs = prefs;
			}

			ISharedPreferencesEditor Put(string key, object value)
			{
				_changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
			public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
			public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }

			public bool Commit()
			{
				lock (_prefs._values)
					foreach (var kv in _changes)
						_prefs._values[kv.Key] = kv.Value;
				// Commit keeps the values in memory only and always returns true, whereas Android
				// writes them to storage and returns false when that write fails.
				return true;
			}
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024
	}
}

namespace Android.Content.Res
{
	/// <summary>
	/// The app's resources: the status bar height of the device and the drawables of the app's
	/// Resource class, by name.
	/// </summary>
	public class Resources
	{
		internal static readonly Resources Instance = new Resources();

		const int StatusBarHeightId = 0x01050000;

		public int GetIdentifier(string name, string defType, string defPackage)
		{
			if (name == "status_bar_height" && defType == "dimen" && defPackage == "android")
				return StatusBarHeightId;
			var parts = name.Split('/');
			var field = App.Host.ResourceType(parts.Length == 2 ? parts[0] : defType, parts.Last());
			return field == null ? 0 : (int) field.GetValue(null);
		}

		public int GetDimensionPixelSize(int id)
		{
			// Any id but the status bar height gives 0 in this stub, unlike Android, which throws
			// Resources.NotFoundException for an id it does not have.
			return id == StatusBarHeightId ? App.Host.StatusBarHeight : 0;
		}

		public Graphics.Drawables.Drawable GetDrawable(int id)
		{
			if (id == 0) throw new NotFoundException("Resource ID #0x0");
			return new Graphics.Drawables.ResourceDrawable(id);
		}

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}
	}
}

namespace Android.OS
{
	[Register("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
	}

	[Register("android/os/AsyncTask", DoNotGenerateAcw = true)]
	public abstract class AsyncTask : Java.Lang.Object
	{
		protected AsyncTask(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
	}
}

namespace Android.Net
{
	public sealed class Uri
	{
		readonly string _text;

		Uri(string text)
		{
			_text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return _text;
		}
	}

	/// <summary>
	/// The device is online.
	/// </summary>
	public class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo
		{
			get { return App.Host.IsOnline ? new NetworkInfo() : null; }
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected
		{
			// Always true in this stub, while Android reports whether the network is actually
			// connected.
			get { return true; }
		}
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Theme { get; set; }
		public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	public static class Application
	{
		/// <summary>
		/// The application context: the activity that the host started last.
		/// </summary>
		public static Content.Context Context
		{
			// Android gives the Application object here, not an activity.
			get { return Host.Current; }
		}
	}

	/// <summary>
	/// The device and its launcher: starts activities, records the links it opened and the dialogs it
	/// showed. Start gives each app start its own data folder and a fresh process state where a run
	/// asks for it.
	/// </summary>
	public static class Host
	{
		static List<Content.Intent> _opened = new List<Content.Intent>();
		static List<Dialog> _dialogs = new List<Dialog>();
		internal static readonly Dictionary<string, Content.SharedPreferences> Preferences = new Dictionary<string, Content.SharedPreferences>();

		/// <summary>
		/// The app's own data folder, the Personal folder of the app's process (on .NET, the
		/// Documents folder of its home).
		/// </summary>
		public static string DataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android", "com.eat.android.personalnefrocalc", "Documents");

		public static int StatusBarHeight = 50;
		public static bool IsOnline = true;
		public static Type ResourceClass;

		public static Activity Current { get; private set; }

		public static IList<Content.Intent> Opened { get { lock (_opened) return _opened.ToList(); } }
		public static IList<Dialog> Dialogs { get { lock (_dialogs) return _dialogs.ToList(); } }

		static readonly System.Collections.Concurrent.BlockingCollection<Action> _queue = new System.Collections.Concurrent.BlockingCollection<Action>();
		static readonly System.Threading.Thread _main = new System.Threading.Thread(Loop) { IsBackground = true, Name = "main" };

		/// <summary>
		/// The app's main thread: it runs what is posted to it, one at a time. An exception that
		/// escapes goes to AndroidEnvironment.UnhandledExceptionRaiser.
		/// </summary>
		static void Loop()
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
			foreach (var action in _queue.GetConsumingEnumerable())
			{
				try { action(); }
				catch (Exception e) { Runtime.AndroidEnvironment.Raise(e); }
			}
		}

		class MainThreadContext : System.Threading.SynchronizationContext
		{
			public override void Post(System.Threading.SendOrPostCallback d, object state) { Host.Post(() => d(state)); }
			public override void Send(System.Threading.SendOrPostCallback d, object state) { Run(() => d(state)); }
		}

		public static bool IsMainThread
		{
			get { return System.Threading.Thread.CurrentThread == _main; }
		}

		public static void Post(Action action)
		{
			lock (_main)
				if (!_main.IsAlive) _main.Start();
			_queue.Add(action);
		}

		/// <summary>
		/// Runs the action on the main thread and waits for it; its exception comes back here.
		/// </summary>
		public static void Run(Action action)
		{
			if (IsMainThread)
			{
				action();
				return;
			}
			Exception error = null;
			using (var done = new System.Threading.ManualResetEventSlim())
			{
				Post(() =>
				{
					try { action(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>
		/// Launches the app as the launcher does: the MainLauncher activity among the app's types,
		/// on the main thread.
		/// </summary>
		public static Activity Launch(System.Reflection.Assembly app)
		{
			UseDataFolder();
			ResourceClass = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Drawable") != null);
			var main = app.GetTypes().First(t => t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
			Run(() => Start(new Content.Intent(Current, main)));
			return Current;
		}

		/// <summary>
		/// A new device: empty preferences, a new data folder, nothing opened or shown yet.
		/// </summary>
		public static void Reset()
		{
			lock (Preferences)
				foreach (var prefs in Preferences.Values)
					prefs.Clear();
			_opened = new List<Content.Intent>();
			_dialogs = new List<Dialog>();
			DataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-" + Guid.NewGuid().ToString("N"), "Documents");
			UseDataFolder();
		}

		static void UseDataFolder()
		{
			System.IO.Directory.CreateDirectory(DataFolder);
			Environment.SetEnvironmentVariable("HOME", System.IO.Path.GetDirectoryName(DataFolder));
		}

		internal static Activity Start(Content.Intent intent)
		{
			if (intent.Action == Content.Intent.ActionView)
			{
				lock (_opened) _opened.Add(intent);
				return null;
			}
			var activity = (Activity) Activator.CreateInstance(intent.Component);
			activity.Intent = intent;
			Current = activity;
			activity.Create();
			return activity;
		}

		internal static void Shown(Dialog dialog)
		{
			lock (_dialogs) _dialogs.Add(dialog);
		}

		internal static System.Reflection.FieldInfo ResourceType(string type, string name)
		{
			var nested = ResourceClass == null ? null : ResourceClass.GetNestedTypes().FirstOrDefault(t => t.Name.Equals(type, StringComparison.OrdinalIgnoreCase));
			return nested == null ? null : nested.GetField(name);
		}
	}

	[Register("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Content.Context
	{
		public Content.Intent Intent { get; internal set; }
		public bool IsFinishing { get; private set; }

		public IWindowManager WindowManager
		{
			get { return new WindowManager(); }
		}

		public ActionBar ActionBar { get; } = new ActionBar();

		internal void Create()
		{
			// Only OnCreate runs, with a null bundle; Android goes on to call OnStart and
			// OnResume, which this stub never calls.
			OnCreate(null);
		}

		protected virtual void OnCreate(OS.Bundle savedInstanceState)
		{
		}

		protected virtual void OnStop()
		{
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public void Finish()
		{
			// Only the flag is set here; Android also tears the activity down, calling OnStop and
			// OnDestroy, which this stub never does.
			IsFinishing = true;
		}
	}

	public class ActionBar
	{
		public bool IsShowing { get; private set; } = true;

		public void Hide()
		{
			IsShowing = false;
		}
	}

	/// <summary>
	/// Show records the dialog with the device; a run reads its title and content and clicks its
	/// buttons.
	/// </summary>
	public class Dialog : Java.Lang.Object
	{
		public Dialog(Content.Context context)
		{
		}

		public string Title { get; private set; }
		public View ContentView { get; private set; }
		public bool IsShowing { get; private set; }

		public void SetTitle(string title)
		{
			Title = title;
		}

		public void SetContentView(View view)
		{
			ContentView = view;
		}

		public void Show()
		{
			IsShowing = true;
			Host.Shown(this);
		}

		public void Dismiss()
		{
			IsShowing = false;
		}
	}
}
