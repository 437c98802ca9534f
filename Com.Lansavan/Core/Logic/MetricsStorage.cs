/*
 * Wraps a Java object of type com/lansavan/core/logic/MetricsStorage for managed code, passing
 * each call over JNI to the Java instance held in Handle and passing calls from Java back into
 * overridable managed methods. Each instance method does the same steps: cache its JNI method ID
 * in a static field on first use, turn string or map arguments into local Java references, and
 * call virtually when the runtime type equals ThresholdType or non-virtually through
 * ThresholdClass otherwise. It then releases those local references. The static n_ methods carry
 * calls the other way: Java reaches them through delegates built on demand by the Get...Handler
 * methods named in the Register attributes. The ID and delegate caches are static, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Lansavan.Core.Logic
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']"
	[global::Android.Runtime.Register ("com/lansavan/core/logic/MetricsStorage", DoNotGenerateAcw=true)]
	public class MetricsStorage : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Cached JNI field ID for the Java static field NAME; both accessors of Name fill it on
		/// first use, so either may run first.
		/// </summary>
		static IntPtr NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/field[@name='NAME']"
		[global::Android.Runtime.Register ("NAME")]
		public  static string Name {
			get {
				// The ID is looked up once against class_ref and reused. While it is zero, every
				// access repeats the lookup.
				if (NAME_jfieldId == IntPtr.Zero)
					NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_jfieldId);
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// GetString, which releases it after reading, so repeated reads of Name do not
				// pile up local references.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NAME_jfieldId == IntPtr.Zero)
					NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME", "Ljava/lang/String;");
				// The managed string becomes a new Java string behind a local reference, which is
				// what SetStaticField stores into the static field.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, NAME_jfieldId, native_value);
				// Once the field holds the value, the JVM keeps its own reference, so the local
				// one made above can be deleted right away.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Holds the class handle that FindClass fills through the ref argument, so the class is
		/// looked up by name only once and then shared by class_ref, ThresholdClass and every
		/// method ID lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass return the cached handle on
				// later calls instead of searching for the class again.
				return JNIEnv.FindClass ("com/lansavan/core/logic/MetricsStorage", ref java_class_handle);
			}
		}
		/// <summary>
		/// Every wrapper method below uses this class as the target of its non-virtual calls when
		/// the managed object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper method compares GetType() with this type. A match means a plain virtual JNI
		/// call. Anything else means a subclass, which gets a non-virtual call to the Java
		/// implementation so that Java dispatch does not route back into a managed override and
		/// recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MetricsStorage); }
		}

		/// <summary>
		/// Wraps an existing Java instance. The ownership flag says whether this wrapper takes over
		/// the given reference or only borrows it.
		/// </summary>
		protected MetricsStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached constructor ID for the Java no-argument constructor "()V", used only when the
		/// exact type being built is MetricsStorage.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/constructor[@name='MetricsStorage' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public MetricsStorage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the Java side created the object first and this
			// managed peer is being made for it; creating a second Java object would then be
			// wrong.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java type, so the instance is created from GetType()
			// with the signature "()V" instead of from class_ref, and the cached id_ctor is not
			// used.
			if (GetType () != typeof (MetricsStorage)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact-type path caches the constructor ID, since it always targets
			// class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocation and construction are split: StartCreateInstance gives the Java object,
			// SetHandle binds it to this wrapper and takes over the local reference, and
			// FinishCreateInstance then runs the constructor on that handle.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID for the Java constructor that takes one int, signature "(I)V".
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/constructor[@name='MetricsStorage' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public MetricsStorage (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The same int p0 is passed to both StartCreateInstance and FinishCreateInstance, so
			// the subclass's Java constructor receives the value it was given.
			if (GetType () != typeof (MetricsStorage)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(I)V", new JValue[]{new JValue (p0)}),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(I)V", new JValue (p0));
				return;
			}

			// Like the no-argument constructor, but the ID is kept in its own field because a JNI
			// method ID depends on the signature, here "(I)V".
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_I, new JValue[]{new JValue (p0)}),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of addMetric, built at most once by the
		/// handler getter below.
		/// </summary>
		static Delegate cb_addMetric_ILcom_lansavan_core_data_metrics_Metric_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AddMetric names this getter by string, which is how it is
		/// reached; it wraps n_AddMetric... in a delegate the runtime can bind to the Java native
		/// method.
		/// </summary>
		static Delegate GetAddMetric_ILcom_lansavan_core_data_metrics_Metric_Handler ()
		{
			if (cb_addMetric_ILcom_lansavan_core_data_metrics_Metric_ == null)
				cb_addMetric_ILcom_lansavan_core_data_metrics_Metric_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_AddMetric_ILcom_lansavan_core_data_metrics_Metric_);
			return cb_addMetric_ILcom_lansavan_core_data_metrics_Metric_;
		}

		/// <summary>
		/// Java calls this with raw handles. It wraps them, then calls the virtual AddMetric, so a
		/// managed override runs when Java calls addMetric on a subclass instance.
		/// </summary>
		static bool n_AddMetric_ILcom_lansavan_core_data_metrics_Metric_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the caller's local reference stays owned by the Java
			// frame; the wrapper only looks it up.
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lansavan.Core.Data.Metrics.Metric p1 = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Metrics.Metric> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.AddMetric (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature "(ILcom/lansavan/core/data/metrics/Metric;)Z" must match the Java
		/// method exactly. If it does not, GetMethodID finds nothing.
		/// </summary>
		static IntPtr id_addMetric_ILcom_lansavan_core_data_metrics_Metric_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='addMetric' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.lansavan.core.data.metrics.Metric']]"
		[global::Android.Runtime.Register ("addMetric", "(ILcom/lansavan/core/data/metrics/Metric;)Z", "GetAddMetric_ILcom_lansavan_core_data_metrics_Metric_Handler")]
		public virtual unsafe bool AddMetric (int p0, global::Com.Lansavan.Core.Data.Metrics.Metric p1)
		{
			// Looked up against class_ref, so this cached ID always names
			// MetricsStorage.addMetric, whatever the runtime type.
			if (id_addMetric_ILcom_lansavan_core_data_metrics_Metric_ == IntPtr.Zero)
				id_addMetric_ILcom_lansavan_core_data_metrics_Metric_ = JNIEnv.GetMethodID (class_ref, "addMetric", "(ILcom/lansavan/core/data/metrics/Metric;)Z");
			 bool __ret;
			// Exact type: a plain virtual call. Subclass: the ID is looked up again against
			// ThresholdClass on every call and invoked non-virtually, which runs the Java
			// implementation directly. The Metric is passed through its handle by JValue.
			if (GetType () == ThresholdType)
				__ret =  JNIEnv.CallBooleanMethod  (Handle, id_addMetric_ILcom_lansavan_core_data_metrics_Metric_, new JValue (p0), new JValue (p1));
			else
				__ret =  JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMetric", "(ILcom/lansavan/core/data/metrics/Metric;)Z"), new JValue (p0), new JValue (p1));
			// The Java boolean result is returned unchanged in both branches.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls of concatStorage that are forwarded into managed code.
		/// </summary>
		static Delegate cb_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_;
#pragma warning disable 0169
		static Delegate GetConcatStorage_Lcom_lansavan_core_logic_MetricsStorage_Handler ()
		{
			if (cb_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_ == null)
				cb_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConcatStorage_Lcom_lansavan_core_logic_MetricsStorage_);
			return cb_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_;
		}

		/// <summary>
		/// Both the receiver and the other storage arrive as handles borrowed from the Java caller,
		/// and both are wrapped with DoNotTransfer before the virtual ConcatStorage is called.
		/// </summary>
		static void n_ConcatStorage_Lcom_lansavan_core_logic_MetricsStorage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lansavan.Core.Logic.MetricsStorage p0 = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConcatStorage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for concatStorage, signature "(Lcom/lansavan/core/logic/MetricsStorage;)V".
		/// </summary>
		static IntPtr id_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='concatStorage' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.logic.MetricsStorage']]"
		[global::Android.Runtime.Register ("concatStorage", "(Lcom/lansavan/core/logic/MetricsStorage;)V", "GetConcatStorage_Lcom_lansavan_core_logic_MetricsStorage_Handler")]
		public virtual unsafe void ConcatStorage (global::Com.Lansavan.Core.Logic.MetricsStorage p0)
		{
			if (id_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_ == IntPtr.Zero)
				id_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_ = JNIEnv.GetMethodID (class_ref, "concatStorage", "(Lcom/lansavan/core/logic/MetricsStorage;)V");
			// Same dispatch rule as AddMetric. The other storage p0 goes across as its Java
			// handle, and the method returns nothing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_concatStorage_Lcom_lansavan_core_logic_MetricsStorage_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "concatStorage", "(Lcom/lansavan/core/logic/MetricsStorage;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of copyEndLevelResources.
		/// </summary>
		static Delegate cb_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_;
#pragma warning disable 0169
		static Delegate GetCopyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_Handler ()
		{
			if (cb_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_ == null)
				cb_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_CopyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_);
			return cb_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_;
		}

		/// <summary>
		/// Keeps the Java argument order: the int p0 stays a primitive and only the storage handle
		/// p1 is wrapped.
		/// </summary>
		static void n_CopyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lansavan.Core.Logic.MetricsStorage p1 = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CopyEndLevelResources (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The int comes first in the signature, then the other storage. The argument order must
		/// follow "(ILcom/lansavan/core/logic/MetricsStorage;)V".
		/// </summary>
		static IntPtr id_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='copyEndLevelResources' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.lansavan.core.logic.MetricsStorage']]"
		[global::Android.Runtime.Register ("copyEndLevelResources", "(ILcom/lansavan/core/logic/MetricsStorage;)V", "GetCopyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_Handler")]
		public virtual unsafe void CopyEndLevelResources (int p0, global::Com.Lansavan.Core.Logic.MetricsStorage p1)
		{
			if (id_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_ == IntPtr.Zero)
				id_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_ = JNIEnv.GetMethodID (class_ref, "copyEndLevelResources", "(ILcom/lansavan/core/logic/MetricsStorage;)V");
			// Exact type gives a virtual call, a subclass a non-virtual one through
			// ThresholdClass. The two arguments go in the order the signature fixes.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_copyEndLevelResources_ILcom_lansavan_core_logic_MetricsStorage_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "copyEndLevelResources", "(ILcom/lansavan/core/logic/MetricsStorage;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of isMetricExist.
		/// </summary>
		static Delegate cb_isMetricExist_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsMetricExist_Ljava_lang_String_Handler ()
		{
			if (cb_isMetricExist_Ljava_lang_String_ == null)
				cb_isMetricExist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsMetricExist_Ljava_lang_String_);
			return cb_isMetricExist_Ljava_lang_String_;
		}

		static bool n_IsMetricExist_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string belongs to the caller, so it is read into a managed string
			// with DoNotTransfer and not released here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsMetricExist (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for isMetricExist, signature "(Ljava/lang/String;)Z".
		/// </summary>
		static IntPtr id_isMetricExist_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='isMetricExist' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isMetricExist", "(Ljava/lang/String;)Z", "GetIsMetricExist_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsMetricExist (string p0)
		{
			if (id_isMetricExist_Ljava_lang_String_ == IntPtr.Zero)
				id_isMetricExist_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isMetricExist", "(Ljava/lang/String;)Z");
			// The argument becomes a Java string behind a local reference, which lasts until it is
			// deleted below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			 bool __ret;
			if (GetType () == ThresholdType)
				__ret =  JNIEnv.CallBooleanMethod  (Handle, id_isMetricExist_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret =  JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMetricExist", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			// Deleted after whichever branch ran, so each call frees the string it made; the
			// boolean is saved in __ret first so it can be returned after cleanup.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of setLevel.
		/// </summary>
		static Delegate cb_setLevel_ILjava_util_HashMap_Z;
#pragma warning disable 0169
		static Delegate GetSetLevel_ILjava_util_HashMap_ZHandler ()
		{
			if (cb_setLevel_ILjava_util_HashMap_Z == null)
				cb_setLevel_ILjava_util_HashMap_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, bool>) n_SetLevel_ILjava_util_HashMap_Z);
			return cb_setLevel_ILjava_util_HashMap_Z;
		}

		/// <summary>
		/// The Java HashMap handle is wrapped as an IDictionary of string to Java Integer, while p0
		/// and p2 arrive as plain int and bool.
		/// </summary>
		static void n_SetLevel_ILjava_util_HashMap_Z (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer borrows the caller's map reference and does not
			// take ownership of it.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetLevel (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setLevel, signature "(ILjava/util/HashMap;Z)V". The managed IDictionary
		/// must become a handle that Java accepts as the HashMap parameter.
		/// </summary>
		static IntPtr id_setLevel_ILjava_util_HashMap_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='setLevel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.util.HashMap&lt;String, Integer&gt;'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("setLevel", "(ILjava/util/HashMap;Z)V", "GetSetLevel_ILjava_util_HashMap_ZHandler")]
		public virtual unsafe void SetLevel (int p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> p1, bool p2)
		{
			if (id_setLevel_ILjava_util_HashMap_Z == IntPtr.Zero)
				id_setLevel_ILjava_util_HashMap_Z = JNIEnv.GetMethodID (class_ref, "setLevel", "(ILjava/util/HashMap;Z)V");
			// ToLocalJniHandle gives a local Java reference for the dictionary, which this method
			// owns and must free.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLevel_ILjava_util_HashMap_Z, new JValue (p0), new JValue (native_p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLevel", "(ILjava/util/HashMap;Z)V"), new JValue (p0), new JValue (native_p1), new JValue (p2));
			// Freed after either branch. Since the reference is local, skipping this would leave
			// it held until the native frame returns.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for Java calls of size forwarded into managed code.
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
			return cb_size;
		}

		/// <summary>
		/// No arguments to convert: the receiver is wrapped and the managed Size result goes back
		/// to Java as a plain int.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for size, signature "()I".
		/// </summary>
		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='size' and count(parameter)=0]"
		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Both branches return the Java int directly. The subclass branch looks up the ID
			// against ThresholdClass on each call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_size);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of toJSON.
		/// </summary>
		static Delegate cb_toJSON;
#pragma warning disable 0169
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
			return cb_toJSON;
		}

		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed JSONObject is turned into a new local reference for the Java caller,
			// because the native method must return a raw handle.
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for toJSON, signature "()Lorg/json/JSONObject;".
		/// </summary>
		static IntPtr id_toJSON;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='toJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			// The object handle returned by the JNI call is a local reference; TransferLocalRef
			// lets the managed wrapper take it over instead of leaving it to the native frame.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJSON", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of upBought.
		/// </summary>
		static Delegate cb_upBought_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpBought_IILjava_lang_String_Handler ()
		{
			if (cb_upBought_IILjava_lang_String_ == null)
				cb_upBought_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_UpBought_IILjava_lang_String_);
			return cb_upBought_IILjava_lang_String_;
		}

		/// <summary>
		/// The two ints pass through as they are and the string handle is read without taking
		/// ownership. The other two-int-and-string methods below follow the same shape.
		/// </summary>
		static void n_UpBought_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpBought (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for upBought, signature "(IILjava/lang/String;)V".
		/// </summary>
		static IntPtr id_upBought_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='upBought' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("upBought", "(IILjava/lang/String;)V", "GetUpBought_IILjava_lang_String_Handler")]
		public virtual unsafe void UpBought (int p0, int p1, string p2)
		{
			if (id_upBought_IILjava_lang_String_ == IntPtr.Zero)
				id_upBought_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "upBought", "(IILjava/lang/String;)V");
			// The string argument becomes a local Java reference, and both call branches share it.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_upBought_IILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "upBought", "(IILjava/lang/String;)V"), new JValue (p0), new JValue (p1), new JValue (native_p2));
			// The local string reference is freed after the call on both paths.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of upEarned, which has the same shape as
		/// upBought.
		/// </summary>
		static Delegate cb_upEarned_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpEarned_IILjava_lang_String_Handler ()
		{
			if (cb_upEarned_IILjava_lang_String_ == null)
				cb_upEarned_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_UpEarned_IILjava_lang_String_);
			return cb_upEarned_IILjava_lang_String_;
		}

		static void n_UpEarned_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpEarned (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for upEarned. It needs its own field because a JNI method ID is tied to one
		/// method name, even with an identical signature.
		/// </summary>
		static IntPtr id_upEarned_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='upEarned' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("upEarned", "(IILjava/lang/String;)V", "GetUpEarned_IILjava_lang_String_Handler")]
		public virtual unsafe void UpEarned (int p0, int p1, string p2)
		{
			if (id_upEarned_IILjava_lang_String_ == IntPtr.Zero)
				id_upEarned_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "upEarned", "(IILjava/lang/String;)V");
			// Same steps as UpBought: make the Java string, dispatch by exact type or through
			// ThresholdClass, then delete the string.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_upEarned_IILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "upEarned", "(IILjava/lang/String;)V"), new JValue (p0), new JValue (p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of upSpend, the third method with two ints
		/// and a string.
		/// </summary>
		static Delegate cb_upSpend_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpSpend_IILjava_lang_String_Handler ()
		{
			if (cb_upSpend_IILjava_lang_String_ == null)
				cb_upSpend_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_UpSpend_IILjava_lang_String_);
			return cb_upSpend_IILjava_lang_String_;
		}

		static void n_UpSpend_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Lansavan.Core.Logic.MetricsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Logic.MetricsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpSpend (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for upSpend, signature "(IILjava/lang/String;)V".
		/// </summary>
		static IntPtr id_upSpend_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='MetricsStorage']/method[@name='upSpend' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("upSpend", "(IILjava/lang/String;)V", "GetUpSpend_IILjava_lang_String_Handler")]
		public virtual unsafe void UpSpend (int p0, int p1, string p2)
		{
			if (id_upSpend_IILjava_lang_String_ == IntPtr.Zero)
				id_upSpend_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "upSpend", "(IILjava/lang/String;)V");
			// The local string reference made here must be matched by the DeleteLocalRef after the
			// call, whichever branch runs.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_upSpend_IILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "upSpend", "(IILjava/lang/String;)V"), new JValue (p0), new JValue (p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}
}
