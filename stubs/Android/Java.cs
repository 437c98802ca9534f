// Stand-in for Mono.Android's Java.Lang, Java.IO, Java.Util, Java.Interop and Org.Json bindings:
// managed peers of the objects of the stand-in VM (Android.Runtime.JNIEnv).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		static readonly Dictionary<IntPtr, IJavaObject> _peers = new Dictionary<IntPtr, IJavaObject>();

		public Object()
		{
			SetHandle(JNIEnv.AllocObject(GetType()), JniHandleOwnership.TransferLocalRef);
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle(handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
		protected virtual Type ThresholdType { get { return typeof(Object); } }

		/// <summary>
		/// The ownership argument is ignored: the handle is stored and registered as given.
		/// Mono.Android instead makes a global reference from a handle it takes over and frees the
		/// local one.
		/// </summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Register(value, this);
		}

		internal static void Register(IntPtr handle, IJavaObject peer)
		{
			if (handle == IntPtr.Zero) return;
			lock (_peers) _peers[handle] = peer;
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject(handle, transfer, typeof(T));
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T>(handle, transfer);
		}

		/// <summary>
		/// The managed peer of a handle: the one already made, else a new one of the most derived
		/// binding of the object's Java class (an interface gets its Invoker).
		/// </summary>
		internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero) return null;
			IJavaObject peer;
			lock (_peers)
				if (_peers.TryGetValue(handle, out peer) && type.IsInstanceOfType(peer)) return peer;
			var instance = JNIEnv.GetInstance(handle);
			var mapped = instance == null ? null : Java.Interop.TypeManager.GetManagedType(instance.ClassName);
			if (mapped != null && type.IsAssignableFrom(mapped) && !mapped.IsInterface && !mapped.IsAbstract)
				type = mapped;
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType(type.FullName + "Invoker") ?? type;
			return (IJavaObject) Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// This is empty in this stub, so disposing frees no handle and leaves the peer in the
		/// registry. In Mono.Android, disposing releases the object's JNI reference.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}

	[Register("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}
	}

	[Register("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}
	}

	[Register("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		public Integer(int value) : base(JNIEnv.NewObject("java/lang/Integer", value), JniHandleOwnership.TransferLocalRef)
		{
		}

		internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}
	}

	[Register("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable(IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle(handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
		protected virtual Type ThresholdType { get { return typeof(Throwable); } }

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Object.Register(value, this);
		}

		/// <summary>
		/// This does nothing in this stub, unlike Mono.Android, where disposing releases the
		/// throwable's JNI reference.
		/// </summary>
		public void Dispose()
		{
		}
	}

	[Register("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		protected Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}
	}

	[Register("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object
	{
		/// <summary>
		/// In this stub this is only a managed property. Mono.Android's setter installs the handler
		/// on the Java VM's Thread class.
		/// </summary>
		public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }

		public interface IUncaughtExceptionHandler : IJavaObject
		{
			void UncaughtException(Thread thread, Throwable ex);
		}
	}
}

namespace Java.IO
{
	[Register("java/io/Serializable", "", "Java.IO.ISerializableInvoker")]
	public interface ISerializable : IJavaObject
	{
	}

	[Register("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File(string path) : base(JNIEnv.NewObject("java/io/File", path), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace Java.Util
{
	/// <summary>
	/// The device's locale is the process culture.
	/// </summary>
	[Register("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		readonly System.Globalization.CultureInfo _culture;

		Locale(System.Globalization.CultureInfo culture)
		{
			_culture = culture;
		}

		public static Locale Default
		{
			get { return new Locale(System.Globalization.CultureInfo.CurrentCulture); }
		}

		public override string ToString()
		{
			return _culture.Name.Replace('-', '_');
		}
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		static Dictionary<string, Type> _types;

		/// <summary>
		/// This ignores its arguments in this stub, where Mono.Android records the package lookups.
		/// Here, Java names are mapped by scanning the loaded assemblies in GetManagedType.
		/// </summary>
		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
		}

		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			var entry = mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal));
			return entry == null ? null : entry.Substring(javaType.Length + 1);
		}

		/// <summary>
		/// The Java class name of a managed type: its own Register name, else its full name.
		/// </summary>
		internal static string GetJniName(Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute>(false);
			return reg != null ? reg.Name : type.FullName.Replace('.', '/');
		}

		/// <summary>
		/// The managed binding registered for a Java class name, among the loaded assemblies.
		/// </summary>
		internal static Type GetManagedType(string javaName)
		{
			lock (typeof(TypeManager))
			{
				if (_types == null)
				{
					_types = new Dictionary<string, Type>();
					foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
					{
						Type[] types;
						try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
						foreach (var t in types)
						{
							var reg = t.GetCustomAttribute<RegisterAttribute>(false);
							if (reg != null && reg.Name.Contains("/") && !t.Name.EndsWith("Invoker") && !_types.ContainsKey(reg.Name))
								_types[reg.Name] = t;
						}
					}
				}
				Type type;
				return _types.TryGetValue(javaName, out type) ? type : null;
			}
		}
	}

	public static class EventHelper
	{
		/// <summary>
		/// Adds a handler to the live implementor, making and setting a new one as the listener when
		/// none is alive.
		/// </summary>
		public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor == null ? null : (TImplementor) implementor.Target;
			if (impl == null)
			{
				impl = creator();
				implementor = new WeakReference(impl, true);
				setListener(impl);
			}
			add(impl);
		}

		/// <summary>
		/// Removes a handler; when the implementor is left empty, the listener is unset.
		/// </summary>
		public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor == null ? null : (TImplementor) implementor.Target;
			if (impl == null) return;
			remove(impl);
			if (empty(impl))
			{
				unsetListener(impl);
				implementor = null;
			}
		}
	}
}

namespace Org.Json
{
	[Register("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		internal JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}
	}
}
