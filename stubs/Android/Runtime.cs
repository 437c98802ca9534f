// Stand-in for Mono.Android's runtime (Android.Runtime) and the Java VM behind JNIEnv. The VM keeps
// objects, classes, strings, arrays, HashMaps and fields by handle; every Java method answers the
// default of its return type and is recorded in JNIEnv.Calls, with strings as text, so a run can
// show what reached the Java side. The SDK's Java side is not rebuilt (see JavaSide).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public struct JValue
	{
		public readonly object Value;

		public JValue(bool value) { Value = value; }
		public JValue(int value) { Value = value; }
		public JValue(long value) { Value = value; }
		public JValue(float value) { Value = value; }
		public JValue(double value) { Value = value; }
		public JValue(IntPtr handle) { Value = handle; }
		public JValue(IJavaObject value) { Value = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// This returns the delegate unchanged. Mono.Android wraps it so that an exception thrown
		/// inside goes to AndroidEnvironment.UnhandledExceptionRaiser, which does not happen in
		/// this stub.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg)
		{
			return dlg;
		}
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; private set; }
		public bool Handled { get; set; }
	}

	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		internal static void Raise(Exception e)
		{
			var h = UnhandledExceptionRaiser;
			if (h != null) h(null, new RaiseThrowableEventArgs(e));
		}
	}

	/// <summary>
	/// One Java object of the stand-in VM: its class, its fields, and for strings, arrays and maps
	/// their content (a string, a list of values, a dictionary of key to value handles).
	/// </summary>
	public class JavaInstance
	{
		public IntPtr Handle;
		public string ClassName;
		public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
		public object Value;
	}

	/// <summary>
	/// A call that reached the Java side: class, member, JNI signature and arguments. Strings come as
	/// text, HashMaps as dictionaries, other objects as their JavaInstance.
	/// </summary>
	public class JavaCall
	{
		public string ClassName;
		public string Name;
		public string Signature;
		public object[] Args;

		public override string ToString()
		{
			return ClassName + "." + Name + Signature + "(" + string.Join(", ", Args.Select(a => a is string ? "\"" + a + "\"" : a is IDictionary ? "{" + string.Join(", ", ((IDictionary) a).Keys.Cast<object>().Select(k => k + "=" + ((IDictionary) a)[k])) + "}" : a is JavaInstance ? ((JavaInstance) a).ClassName : Convert.ToString(a))) + ")";
		}
	}

	public static class JNIEnv
	{
		static readonly object _lock = new object();
		static long _next = 0x1000;
		static readonly Dictionary<IntPtr, JavaInstance> _objects = new Dictionary<IntPtr, JavaInstance>();
		static readonly Dictionary<string, IntPtr> _classes = new Dictionary<string, IntPtr>();
		static readonly Dictionary<IntPtr, string[]> _members = new Dictionary<IntPtr, string[]>();
		static readonly List<JavaCall> _calls = new List<JavaCall>();

		/// <summary>
		/// Every Java method call and constructor that reached the VM, oldest first.
		/// </summary>
		public static IList<JavaCall> Calls
		{
			get { lock (_lock) return _calls.ToList(); }
		}

		public static JavaInstance GetInstance(IntPtr handle)
		{
			lock (_lock)
			{
				JavaInstance o;
				return _objects.TryGetValue(handle, out o) ? o : null;
			}
		}

		internal static IntPtr NewObject(string className, object value = null)
		{
			lock (_lock)
			{
				var h = new IntPtr(++_next);
				_objects[h] = new JavaInstance { Handle = h, ClassName = className, Value = value };
				return h;
			}
		}

		/// <summary>
		/// Any name gets a class object in this stub, made on the first lookup and reused
		/// afterwards. Mono.Android's JNIEnv.FindClass throws when the VM has no such class.
		/// </summary>
		public static IntPtr FindClass(string classname)
		{
			lock (_lock)
			{
				IntPtr h;
				if (!_classes.TryGetValue(classname, out h))
				{
					h = NewObject("java/lang/Class", classname);
					_classes[classname] = h;
				}
				return h;
			}
		}

		public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass(classname);
			return cachedJniClassHandle;
		}

		static string ClassNameOf(IntPtr jclass)
		{
			var c = GetInstance(jclass);
			return c == null ? null : (string) c.Value;
		}

		static IntPtr Member(IntPtr jclass, string name, string sig)
		{
			lock (_lock)
			{
				var h = new IntPtr(++_next);
				_members[h] = new[] { ClassNameOf(jclass), name, sig };
				return h;
			}
		}

		/// <summary>
		/// Any class, name and signature get an ID in this stub, and each call makes a new one. In
		/// Mono.Android, looking up an unknown method or field throws.
		/// </summary>
		public static IntPtr GetMethodID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig); }
		public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig); }
		public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig); }
		public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig); }

		static string[] MemberOf(IntPtr id)
		{
			lock (_lock) return _members[id];
		}

		public static IntPtr GetObjectClass(IntPtr jobject)
		{
			var o = GetInstance(jobject);
			return o == null ? IntPtr.Zero : FindClass(o.ClassName);
		}

		public static string GetClassNameFromInstance(IntPtr jobject)
		{
			var o = GetInstance(jobject);
			return o == null ? null : o.ClassName.Replace('/', '.');
		}

		/// <summary>
		/// The VM knows no Java class hierarchy: an object is an instance of its own class, and of a
		/// class whose managed binding its managed peer type derives from or implements.
		/// </summary>
		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
		{
			var o = GetInstance(obj);
			var name = ClassNameOf(clazz);
			if (o == null || name == null) return false;
			if (o.ClassName == name) return true;
			var from = Java.Interop.TypeManager.GetManagedType(o.ClassName);
			var to = Java.Interop.TypeManager.GetManagedType(name);
			return from != null && to != null && to.IsAssignableFrom(from);
		}

		/// <summary>
		/// In this stub a global reference is the same handle as the object, and deleting either
		/// kind of reference does nothing. In Mono.Android, NewGlobalRef returns a new reference
		/// that must be deleted later.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef(IntPtr jobject) { }
		public static void DeleteLocalRef(IntPtr jobject) { }

		public static IntPtr NewString(string text)
		{
			return text == null ? IntPtr.Zero : NewObject("java/lang/String", text);
		}

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			var o = GetInstance(value);
			return o == null ? null : (string) o.Value;
		}

		public static IntPtr ToLocalJniHandle(IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		// Objects

		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return Create(ClassNameOf(jclass), MemberOf(constructorId)[2], constructorParameters);
		}

		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return Create(Java.Interop.TypeManager.GetJniName(type), jniCtorSignature, constructorParameters);
		}

		public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return Create(jniClassName, jniCtorSignature, constructorParameters);
		}

		/// <summary>
		/// These are empty in this stub because StartCreateInstance has already recorded the
		/// constructor and made the object. In Mono.Android, the Java constructor runs in
		/// FinishCreateInstance.
		/// </summary>
		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

		static IntPtr Create(string className, string sig, JValue[] args)
		{
			Record(className, "<init>", sig, args);
			var h = NewObject(className);
			JavaSide.Constructed(className, GetInstance(h));
			return h;
		}

		internal static IntPtr AllocObject(Type type)
		{
			return NewObject(Java.Interop.TypeManager.GetJniName(type));
		}

		// Fields

		public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID)
		{
			// This only reads values stored earlier by SetStaticField or by JavaSide and gives
			// IntPtr.Zero for any other field, since no Java code runs to set fields. An unknown
			// object makes GetInstance return null, so the lookup fails here.
			object v;
			return GetInstance(jobject).Fields.TryGetValue(MemberOf(jfieldID)[1], out v) ? (IntPtr) v : IntPtr.Zero;
		}

		public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
		{
			return GetObjectField(jclass, jfieldID);
		}

		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val)
		{
			GetInstance(jclass).Fields[MemberOf(jfieldID)[1]] = val;
		}

		// Methods: each is recorded and answers the default of its return type.

		static void Record(IntPtr jmethod, JValue[] args)
		{
			var m = MemberOf(jmethod);
			Record(m[0], m[1], m[2], args);
		}

		static void Record(string className, string name, string sig, JValue[] args)
		{
			var call = new JavaCall
			{
				ClassName = className,
				Name = name,
				Signature = sig,
				Args = (args ?? new JValue[0]).Select(a => a.Value is IntPtr ? Export((IntPtr) a.Value) : a.Value).ToArray()
			};
			lock (_lock) _calls.Add(call);
		}

		/// <summary>
		/// A handle as the record shows it: strings as text, maps as dictionaries, arrays as lists.
		/// </summary>
		public static object Export(IntPtr handle)
		{
			var o = GetInstance(handle);
			if (o == null) return null;
			if (o.Value is string) return o.Value;
			var map = o.Value as Dictionary<object, IntPtr>;
			if (map != null) return map.ToDictionary(kv => kv.Key, kv => Export(kv.Value));
			var list = o.Value as List<IntPtr>;
			if (list != null) return list.Select(Export).ToList();
			return o;
		}

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); }
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return false; }
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return 0; }
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return 0; }
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return IntPtr.Zero; }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); }
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return false; }
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return 0; }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return IntPtr.Zero; }
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); }
		public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return false; }
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record(jmethod, parms); return IntPtr.Zero; }

		// Arrays

		public static IntPtr NewArray<T>(T[] array)
		{
			if (array == null) return IntPtr.Zero;
			// The class name here is "[" followed by the managed element type's short name, for
			// example "[String" for a string array. It is not a JNI array descriptor such as
			// "[Ljava/lang/String;", which real array classes carry.
			return NewObject("[" + typeof(T).Name, array.Select(a => ToHandle(a)).ToList());
		}

		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var o = GetInstance(array_ptr);
			if (o == null) return null;
			var list = (List<IntPtr>) o.Value;
			var result = Array.CreateInstance(element_type, list.Count);
			for (int i = 0; i < list.Count; i++)
				result.SetValue(FromHandle(list[i], element_type), i);
			return result;
		}

		public static void CopyArray(IntPtr src, Array dest)
		{
			var from = GetArray(src, JniHandleOwnership.DoNotTransfer, dest.GetType().GetElementType());
			Array.Copy(from, dest, Math.Min(from.Length, dest.Length));
		}

		public static void CopyArray(Array src, IntPtr dest)
		{
			var list = (List<IntPtr>) GetInstance(dest).Value;
			for (int i = 0; i < src.Length && i < list.Count; i++)
				list[i] = ToHandle(src.GetValue(i));
		}

		/// <summary>
		/// A managed value as a VM handle: strings become Java strings, Java objects give their handle.
		/// </summary>
		internal static IntPtr ToHandle(object value)
		{
			if (value == null) return IntPtr.Zero;
			if (value is string) return NewString((string) value);
			if (value is IJavaObject) return ((IJavaObject) value).Handle;
			if (value is int) return NewObject("java/lang/Integer", value);
			throw new ArgumentException("No Java form for " + value.GetType());
		}

		internal static object FromHandle(IntPtr handle, Type type)
		{
			if (type == typeof(string)) return GetString(handle, JniHandleOwnership.DoNotTransfer);
			return Java.Lang.Object.GetObject(handle, JniHandleOwnership.DoNotTransfer, type);
		}
	}

	/// <summary>
	/// A Java array of the VM read into, or made from, a managed list.
	/// </summary>
	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			return (T[]) JNIEnv.GetArray(handle, transfer, typeof(T));
		}

		public static IntPtr ToLocalJniHandle(IList<T> value)
		{
			return value == null ? IntPtr.Zero : JNIEnv.NewArray(value.ToArray());
		}
	}

	/// <summary>
	/// A java.util.HashMap of the VM seen as a managed dictionary; reads and writes go to the map.
	/// </summary>
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		/// <summary>
		/// Only a HashMap made by this VM, whose Value is a dictionary of handles, can back this
		/// class, because Map casts that Value. Mono.Android's JavaDictionary reaches any
		/// java.util.Map through its Java methods.
		/// </summary>
		public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		Dictionary<object, IntPtr> Map
		{
			get { return (Dictionary<object, IntPtr>) JNIEnv.GetInstance(Handle).Value; }
		}

		/// <summary>
		/// String keys are kept as text, so equal strings find the same entry.
		/// </summary>
		static object Key(K key)
		{
			return key is string ? (object) key : JNIEnv.ToHandle(key);
		}

		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			return handle == IntPtr.Zero ? null : new JavaDictionary<K, V>(handle, transfer);
		}

		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
		{
			if (dictionary == null) return IntPtr.Zero;
			var java = dictionary as JavaDictionary<K, V>;
			if (java != null) return java.Handle;
			var h = JNIEnv.NewObject("java/util/HashMap", new Dictionary<object, IntPtr>());
			var copy = new JavaDictionary<K, V>(h, JniHandleOwnership.DoNotTransfer);
			foreach (var kv in dictionary)
				copy[kv.Key] = kv.Value;
			return h;
		}

		public V this[K key]
		{
			get
			{
				IntPtr h;
				if (!Map.TryGetValue(Key(key), out h)) throw new KeyNotFoundException();
				return (V) JNIEnv.FromHandle(h, typeof(V));
			}
			set { Map[Key(key)] = JNIEnv.ToHandle(value); }
		}

		public ICollection<K> Keys { get { return this.Select(kv => kv.Key).ToList(); } }
		public ICollection<V> Values { get { return this.Select(kv => kv.Value).ToList(); } }
		public int Count { get { return Map.Count; } }
		public bool IsReadOnly { get { return false; } }
		public void Add(K key, V value) { Map.Add(Key(key), JNIEnv.ToHandle(value)); }
		public void Add(KeyValuePair<K, V> item) { Add(item.Key, item.Value); }
		public void Clear() { Map.Clear(); }
		public bool Contains(KeyValuePair<K, V> item) { return ContainsKey(item.Key) && Equals(this[item.Key], item.Value); }
		public bool ContainsKey(K key) { return Map.ContainsKey(Key(key)); }
		public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) { this.ToList().CopyTo(array, arrayIndex); }
		public bool Remove(K key) { return Map.Remove(Key(key)); }
		public bool Remove(KeyValuePair<K, V> item) { return Contains(item) && Remove(item.Key); }

		public bool TryGetValue(K key, out V value)
		{
			value = ContainsKey(key) ? this[key] : default(V);
			return ContainsKey(key);
		}

		public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
		{
			return Map.ToList().Select(kv => new KeyValuePair<K, V>(
				(K) (kv.Key is IntPtr ? JNIEnv.FromHandle((IntPtr) kv.Key, typeof(K)) : kv.Key),
				(V) JNIEnv.FromHandle(kv.Value, typeof(V)))).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// The LansaVan SDK's Java side is not rebuilt: its calls are only recorded. This holds the one
	/// thing the app needs of it to run.
	/// </summary>
	static class JavaSide
	{
		internal static void Constructed(string className, JavaInstance instance)
		{
			// A new CustomEventParams holds an empty string map.
			if (className == "com/lansavan/core/data/metrics/aggregated/events/CustomEventParams")
				instance.Fields["stringParams"] = JNIEnv.NewObject("java/util/HashMap", new Dictionary<object, IntPtr>());
		}
	}
}
