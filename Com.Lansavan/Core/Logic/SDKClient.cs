/*
 * Exposes a Java-side analytics client to managed Android code through JNI, so C# can read its
 * state and forward session, player and purchase events to it. Each member looks up its JNI field
 * or method ID on first use, keeps it in a static IntPtr, and then calls the Java object behind
 * Handle, or the Java class for static members. Managed strings and dictionaries become JNI local
 * references just before a call and are deleted right after it. Wrapped Java objects such as
 * enums, Context and Metric are passed straight through by their handles. The only way to obtain
 * an instance is the static Instance property, which asks the Java side for its object.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Com.Lansavan.Core.Data.Consts;
using Com.Lansavan.Core.Data.Metrics.Aggregated.Events;

namespace Com.Lansavan.Core.Logic
{
	/// <summary>
	/// Binds this managed type to the existing Java class of the same name. DoNotGenerateAcw stops
	/// an Android callable wrapper from being produced, so the Java class must already be present
	/// in the app for class_ref to resolve.
	/// </summary>
	[Register ("com/lansavan/core/logic/SDKClient", DoNotGenerateAcw=true)]
	public sealed class SDKClient : Java.Lang.Object
	{
		/// <summary>
		/// Reads and writes the static Java field TAG directly, without calling any Java getter or
		/// setter.
		/// </summary>
		[Register ("TAG")]
		public static string Tag {
			get {
				// A zero field ID means the lookup has not happened yet. After the first
				// successful lookup, later reads skip GetStaticFieldID.
				if (SDKClient.TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (SDKClient.class_ref, SDKClient.TAG_jfieldId);
				// TransferLocalRef gives GetString ownership of the local reference from
				// GetStaticObjectField. GetString releases it after copying the text, so no
				// DeleteLocalRef is needed here.
				return Android.Runtime.JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// The setter shares TAG_jfieldId with the getter, so whichever accessor runs first
			// performs the lookup.
			set {
				if (SDKClient.TAG_jfieldId == IntPtr.Zero)
					SDKClient.TAG_jfieldId = JNIEnv.GetStaticFieldID (SDKClient.class_ref, "TAG", "Ljava/lang/String;");
				// NewString makes a Java string local reference. SetStaticField does not take
				// ownership of it, so it is deleted on the next lines; otherwise repeated sets
				// would pile up local references in the current JNI frame.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (SDKClient.class_ref, SDKClient.TAG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached JNI field ID for TAG. It stays zero until the Tag getter or setter first runs.
		/// </summary>
		static IntPtr TAG_jfieldId;

		/// <summary>
		/// Holds the class reference that FindClass fills in through the ref parameter. Every
		/// member reaches it through class_ref, never directly.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up only while java_class_handle is zero and stores the
				// result there. Later calls return the stored handle instead of searching again.
				return JNIEnv.FindClass ("com/lansavan/core/logic/SDKClient", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class marks this binding, letting the runtime
		/// match Java calls to this managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Both must point at the same binding for the
		/// runtime's type checks to line up.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SDKClient); }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java reference, for example the one returned by
		/// Instance. transfer states whether the wrapper takes over the incoming local reference or
		/// copies it. Because the constructor is internal, outside code cannot create an instance
		/// from an arbitrary handle.
		/// </summary>
		internal SDKClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reads the value by calling the Java getter on this instance, not by reading a field, so
		/// whatever logic the Java method has applies to the result.
		/// </summary>
		public string ApplicationKey {
			[Register ("getApplicationKey", "()Ljava/lang/String;", "GetGetApplicationKeyHandler")]
			get {
				if (id_getApplicationKey == IntPtr.Zero)
					id_getApplicationKey = JNIEnv.GetMethodID (class_ref, "getApplicationKey", "()Ljava/lang/String;");
				// The local reference from CallObjectMethod goes straight to GetString with
				// TransferLocalRef, which frees it after conversion. The nested call therefore
				// leaks no reference.
				return Android.Runtime.JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApplicationKey), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Context that the Java object reports, wrapped as a managed
		/// Android.Content.Context.
		/// </summary>
		public Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// GetObject either reuses a managed peer already bound to that Java object or
				// creates a new wrapper. TransferLocalRef hands the call's local reference over to
				// it.
				return Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, so it calls the Java static getInstance on class_ref; no existing managed
		/// instance or Handle is needed. Each read goes back to Java rather than caching the
		/// wrapper here.
		/// </summary>
		public static Com.Lansavan.Core.Logic.SDKClient Instance {
			[Register ("getInstance", "()Lcom/lansavan/core/logic/SDKClient;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/lansavan/core/logic/SDKClient;");
				// The returned handle is wrapped through the internal constructor's ownership
				// rules by way of GetObject. Later instance calls on that wrapper then use its
				// Handle.
				return Java.Lang.Object.GetObject<Com.Lansavan.Core.Logic.SDKClient> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reports the Java object's own flag. No method in this class checks it before forwarding
		/// calls, so callers that depend on initialization must check it themselves.
		/// </summary>
		public bool IsInitialized {
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = JNIEnv.GetMethodID (class_ref, "isInitialized", "()Z");
				// The JNI boolean result comes back as a C# bool, with nonzero read as true.
				return JNIEnv.CallBooleanMethod (Handle, id_isInitialized);
			}
		}

		/// <summary>
		/// Read fresh from Java on every access; the managed side keeps no copy.
		/// </summary>
		public bool IsUserPaying {
			[Register ("isUserPaying", "()Z", "GetIsUserPayingHandler")]
			get {
				if (id_isUserPaying == IntPtr.Zero)
					id_isUserPaying = JNIEnv.GetMethodID (class_ref, "isUserPaying", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isUserPaying);
			}
		}

		/// <summary>
		/// Returned as a plain managed string, which is a copy of the Java value; changing it has
		/// no effect on the Java side.
		/// </summary>
		public string SecretKey {
			[Register ("getSecretKey", "()Ljava/lang/String;", "GetGetSecretKeyHandler")]
			get {
				if (id_getSecretKey == IntPtr.Zero)
					id_getSecretKey = JNIEnv.GetMethodID (class_ref, "getSecretKey", "()Ljava/lang/String;");
				return Android.Runtime.JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSecretKey), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Carries the 64-bit Java long as is. The unit and epoch depend on the Java implementation
		/// and are not converted here.
		/// </summary>
		public long StartTime {
			[Register ("getStartTime", "()J", "GetGetStartTimeHandler")]
			get {
				if (id_getStartTime == IntPtr.Zero)
					id_getStartTime = JNIEnv.GetMethodID (class_ref, "getStartTime", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getStartTime);
			}
		}

		/// <summary>
		/// Same lookup-then-call pattern as ApplicationKey, with its own cached method ID.
		/// </summary>
		public string UUID {
			[Register ("getUUID", "()Ljava/lang/String;", "GetGetUUIDHandler")]
			get {
				if (id_getUUID == IntPtr.Zero)
					id_getUUID = JNIEnv.GetMethodID (class_ref, "getUUID", "()Ljava/lang/String;");
				return Android.Runtime.JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUUID), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The only readable and writable instance property. Its getter and setter call separate
		/// Java methods with separately cached IDs.
		/// </summary>
		public string UserUdid {
			[Register ("getUserUdid", "()Ljava/lang/String;", "GetGetUserUdidHandler")]
			get {
				if (id_getUserUdid == IntPtr.Zero)
					id_getUserUdid = JNIEnv.GetMethodID (class_ref, "getUserUdid", "()Ljava/lang/String;");
				return Android.Runtime.JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUserUdid), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUserUdid", "(Ljava/lang/String;)V", "GetSetUserUdid_Ljava_lang_String_Handler")]
			set {
				// The setter has its own ID, looked up on the first set even if the getter has
				// already run.
				if (id_setUserUdid_Ljava_lang_String_ == IntPtr.Zero)
					id_setUserUdid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserUdid", "(Ljava/lang/String;)V");
				// The managed value is converted into a Java string local reference.
				// CallVoidMethod does not take ownership, so it is deleted right after the call
				// returns.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setUserUdid_Ljava_lang_String_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Per-method JNI ID cache. Each entry is zero until its member first runs. Overloaded Java
		/// methods must keep separate entries because JNI finds a method by name and signature
		/// together; this is why the two inGamePurchase IDs carry their parameter encodings in
		/// their names.
		/// </summary>
		static IntPtr id_getApplicationKey;
		static IntPtr id_getContext;
		static IntPtr id_getInstance;
		static IntPtr id_isInitialized;
		static IntPtr id_isUserPaying;
		static IntPtr id_getSecretKey;
		static IntPtr id_getStartTime;
		static IntPtr id_getUUID;
		static IntPtr id_getUserUdid;
		static IntPtr id_setUserUdid_Ljava_lang_String_;
		static IntPtr id_addMetric_ILcom_lansavan_core_data_metrics_Metric_;
		static IntPtr id_age_I;
		static IntPtr id_cheater_Z;
		static IntPtr id_currencyAccrual_ILjava_lang_String_Lcom_lansavan_core_data_consts_AccrualType_;
		static IntPtr id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_;
		static IntPtr id_endSession;
		static IntPtr id_gender_Lcom_lansavan_core_data_consts_Gender_;
		static IntPtr id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_IILjava_lang_String_;
		static IntPtr id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_ILjava_util_HashMap_;
		static IntPtr id_initialize_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_levelUp_ILjava_util_HashMap_;
		static IntPtr id_realPayment_Ljava_lang_String_FLjava_lang_String_Ljava_lang_String_;
		static IntPtr id_saveStorages;
		static IntPtr id_saveToDataStorage_Lcom_lansavan_core_logic_MetricsStorage_;
		static IntPtr id_sendBufferedEvents;
		static IntPtr id_sendLatestEvents;
		static IntPtr id_socialNetworkConnect_Lcom_lansavan_core_data_consts_SocialNetwork_;
		static IntPtr id_socialNetworkPost_Lcom_lansavan_core_data_consts_SocialNetwork_Ljava_lang_String_;
		static IntPtr id_startSession;
		static IntPtr id_tutorialCompleted_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='addMetric' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.lansavan.core.data.metrics.Metric']]"
		[Register ("addMetric", "(ILcom/lansavan/core/data/metrics/Metric;)V", "")]
		public unsafe void AddMetric (int p0, Com.Lansavan.Core.Data.Metrics.Metric p1)
		{
			// The Metric wrapper is passed through JValue by its existing handle. No temporary
			// local reference is created, so nothing is freed afterward.
			if (id_addMetric_ILcom_lansavan_core_data_metrics_Metric_ == IntPtr.Zero)
				id_addMetric_ILcom_lansavan_core_data_metrics_Metric_ = JNIEnv.GetMethodID (class_ref, "addMetric", "(ILcom/lansavan/core/data/metrics/Metric;)V");
			// p0 travels as a JNI int beside the Metric object. Argument order must match the
			// signature (ILcom/...Metric;)V exactly.
			JNIEnv.CallVoidMethod (Handle, id_addMetric_ILcom_lansavan_core_data_metrics_Metric_, new JValue (p0), new JValue (p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='age' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("age", "(I)V", "")]
		public unsafe void Age (int p0)
		{
			if (id_age_I == IntPtr.Zero)
				id_age_I = JNIEnv.GetMethodID (class_ref, "age", "(I)V");
			// The int goes through unchanged, so any range check is left to the Java method.
			JNIEnv.CallVoidMethod (Handle, id_age_I, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='cheater' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("cheater", "(Z)V", "")]
		public unsafe void Cheater (bool p0)
		{
			if (id_cheater_Z == IntPtr.Zero)
				id_cheater_Z = JNIEnv.GetMethodID (class_ref, "cheater", "(Z)V");
			// The managed bool becomes a JNI boolean for the (Z)V signature.
			JNIEnv.CallVoidMethod (Handle, id_cheater_Z, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='currencyAccrual' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.lansavan.core.data.consts.AccrualType']]"
		[Register ("currencyAccrual", "(ILjava/lang/String;Lcom/lansavan/core/data/consts/AccrualType;)V", "")]
		public unsafe void CurrencyAccrual (int p0, string p1, Com.Lansavan.Core.Data.Consts.AccrualType p2)
		{
			if (id_currencyAccrual_ILjava_lang_String_Lcom_lansavan_core_data_consts_AccrualType_ == IntPtr.Zero)
				id_currencyAccrual_ILjava_lang_String_Lcom_lansavan_core_data_consts_AccrualType_ = JNIEnv.GetMethodID (class_ref, "currencyAccrual", "(ILjava/lang/String;Lcom/lansavan/core/data/consts/AccrualType;)V");
			// Only the string needs a temporary Java reference. The AccrualType enum is already a
			// Java object wrapper and passes by handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Arguments follow the signature order int, String, AccrualType. For example,
			// CurrencyAccrual(50, s, t) sends 50 as jint, then the new string reference, then t's
			// handle.
			JNIEnv.CallVoidMethod (Handle, id_currencyAccrual_ILjava_lang_String_Lcom_lansavan_core_data_consts_AccrualType_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='customEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.lansavan.core.data.metrics.aggregated.events.CustomEventParams']]"
		[Register ("customEvent", "(Ljava/lang/String;Lcom/lansavan/core/data/metrics/aggregated/events/CustomEventParams;)I", "")]
		public unsafe int CustomEvent (string p0, Com.Lansavan.Core.Data.Metrics.Aggregated.Events.CustomEventParams p1)
		{
			// This is the only method here that returns a value, so its signature ends in I, not
			// V, and the call uses CallIntMethod.
			if (id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_ == IntPtr.Zero)
				id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_ = JNIEnv.GetMethodID (class_ref, "customEvent", "(Ljava/lang/String;Lcom/lansavan/core/data/metrics/aggregated/events/CustomEventParams;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The int result is kept in __ret before cleanup, so the string reference can be
			// deleted without losing the value.
			int __ret = JNIEnv.CallIntMethod (Handle, id_customEvent_Ljava_lang_String_Lcom_lansavan_core_data_metrics_aggregated_events_CustomEventParams_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
			// The Java int is returned as is; its meaning is set by the Java side.
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='endSession' and count(parameter)=0]"
		[Register ("endSession", "()V", "")]
		public unsafe void EndSession ()
		{
			// Takes no arguments, so the call needs only the cached ID and this instance's Handle.
			if (id_endSession == IntPtr.Zero)
				id_endSession = JNIEnv.GetMethodID (class_ref, "endSession", "()V");
			JNIEnv.CallVoidMethod (Handle, id_endSession);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='gender' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.data.consts.Gender']]"
		[Register ("gender", "(Lcom/lansavan/core/data/consts/Gender;)V", "")]
		public unsafe void Gender (Com.Lansavan.Core.Data.Consts.Gender p0)
		{
			// Gender is a Java enum wrapper passed by handle, so no conversion or cleanup is
			// needed.
			if (id_gender_Lcom_lansavan_core_data_consts_Gender_ == IntPtr.Zero)
				id_gender_Lcom_lansavan_core_data_consts_Gender_ = JNIEnv.GetMethodID (class_ref, "gender", "(Lcom/lansavan/core/data/consts/Gender;)V");
			JNIEnv.CallVoidMethod (Handle, id_gender_Lcom_lansavan_core_data_consts_Gender_, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='inGamePurchase' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[Register ("inGamePurchase", "(Ljava/lang/String;Ljava/lang/String;IILjava/lang/String;)V", "")]
		public unsafe void InGamePurchase (string p0, string p1, int p2, int p3, string p4)
		{
			// Overload with five parameters: three strings and two ints. It uses a different
			// cached ID from the HashMap overload below.
			if (id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_IILjava_lang_String_ == IntPtr.Zero)
				id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "inGamePurchase", "(Ljava/lang/String;Ljava/lang/String;IILjava/lang/String;)V");
			// Each of the three strings gets its own local reference, created in parameter order
			// and all kept alive until the single Java call completes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Argument order follows (String, String, int, int, String). The two ints sit between
			// the second and third strings, so p4 is fifth even though it was converted third.
			JNIEnv.CallVoidMethod (Handle, id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_IILjava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4));
			// All three temporary references are deleted once the call returns, and none is
			// deleted before it. The non-string arguments need no cleanup.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='inGamePurchase' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.util.HashMap']]"
		[Register ("inGamePurchase", "(Ljava/lang/String;Ljava/lang/String;ILjava/util/HashMap;)V", "")]
		public unsafe void InGamePurchase (string p0, string p1, int p2, System.Collections.Generic.IDictionary<string, Java.Lang.Integer> p3)
		{
			// Overload whose fourth parameter is a map instead of two ints and a string. The Java
			// signature expects java.util.HashMap specifically.
			if (id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_ILjava_util_HashMap_ == IntPtr.Zero)
				id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_ILjava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "inGamePurchase", "(Ljava/lang/String;Ljava/lang/String;ILjava/util/HashMap;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// ToLocalJniHandle turns the managed dictionary into a Java map local reference
			// matching the HashMap parameter. Like the strings, it is deleted after the call.
			IntPtr native_p3 = JavaDictionary<string, Java.Lang.Integer>.ToLocalJniHandle (p3);
			JNIEnv.CallVoidMethod (Handle, id_inGamePurchase_Ljava_lang_String_Ljava_lang_String_ILjava_util_HashMap_, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("initialize", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Initialize (Android.Content.Context p0, string p1, string p2)
		{
			// The Context wrapper passes by handle, while both string arguments become temporary
			// Java strings. Argument order is Context, then p1, then p2.
			if (id_initialize_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			// The two string references are freed after the call. The Context reference belongs to
			// its wrapper and is left untouched.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='levelUp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.HashMap']]"
		[Register ("levelUp", "(ILjava/util/HashMap;)V", "")]
		public unsafe void LevelUp (int p0, System.Collections.Generic.IDictionary<string, Java.Lang.Integer> p1)
		{
			// Pairs an int with a string-to-Integer map. Map values must be Java.Lang.Integer
			// objects, not C# ints, to fit the generic type used for conversion.
			if (id_levelUp_ILjava_util_HashMap_ == IntPtr.Zero)
				id_levelUp_ILjava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "levelUp", "(ILjava/util/HashMap;)V");
			// The map is converted before the call and released just after it, following the same
			// pattern as the HashMap overload of InGamePurchase.
			IntPtr native_p1 = JavaDictionary<string, Java.Lang.Integer>.ToLocalJniHandle (p1);
			JNIEnv.CallVoidMethod (Handle, id_levelUp_ILjava_util_HashMap_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='realPayment' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("realPayment", "(Ljava/lang/String;FLjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void RealPayment (string p0, float p1, string p2, string p3)
		{
			// The second argument is a JNI float, not double. For example, 4.99f is passed as a
			// 32-bit float, so it carries float precision only.
			if (id_realPayment_Ljava_lang_String_FLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_realPayment_Ljava_lang_String_FLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "realPayment", "(Ljava/lang/String;FLjava/lang/String;Ljava/lang/String;)V");
			// The three string parameters are converted. p1 stays a primitive, which is why there
			// is no native_p1 here.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JNIEnv.CallVoidMethod (Handle, id_realPayment_Ljava_lang_String_FLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='saveStorages' and count(parameter)=0]"
		[Register ("saveStorages", "()V", "")]
		public unsafe void SaveStorages ()
		{
			// Forwards a parameterless call; any persistence it triggers happens on the Java side.
			if (id_saveStorages == IntPtr.Zero)
				id_saveStorages = JNIEnv.GetMethodID (class_ref, "saveStorages", "()V");
			JNIEnv.CallVoidMethod (Handle, id_saveStorages);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='saveToDataStorage' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.logic.MetricsStorage']]"
		[Register ("saveToDataStorage", "(Lcom/lansavan/core/logic/MetricsStorage;)V", "")]
		public unsafe void SaveToDataStorage (Com.Lansavan.Core.Logic.MetricsStorage p0)
		{
			// The MetricsStorage wrapper is passed by handle. The argument must be a Java-backed
			// object for JValue to carry it.
			if (id_saveToDataStorage_Lcom_lansavan_core_logic_MetricsStorage_ == IntPtr.Zero)
				id_saveToDataStorage_Lcom_lansavan_core_logic_MetricsStorage_ = JNIEnv.GetMethodID (class_ref, "saveToDataStorage", "(Lcom/lansavan/core/logic/MetricsStorage;)V");
			JNIEnv.CallVoidMethod (Handle, id_saveToDataStorage_Lcom_lansavan_core_logic_MetricsStorage_, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='sendBufferedEvents' and count(parameter)=0]"
		[Register ("sendBufferedEvents", "()V", "")]
		public unsafe void SendBufferedEvents ()
		{
			// Parameterless forward to the Java method; nothing is converted or freed.
			if (id_sendBufferedEvents == IntPtr.Zero)
				id_sendBufferedEvents = JNIEnv.GetMethodID (class_ref, "sendBufferedEvents", "()V");
			JNIEnv.CallVoidMethod (Handle, id_sendBufferedEvents);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='sendLatestEvents' and count(parameter)=0]"
		[Register ("sendLatestEvents", "()V", "")]
		public unsafe void SendLatestEvents ()
		{
			// Parameterless forward like SendBufferedEvents, but with its own cached method ID.
			if (id_sendLatestEvents == IntPtr.Zero)
				id_sendLatestEvents = JNIEnv.GetMethodID (class_ref, "sendLatestEvents", "()V");
			JNIEnv.CallVoidMethod (Handle, id_sendLatestEvents);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='socialNetworkConnect' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.data.consts.SocialNetwork']]"
		[Register ("socialNetworkConnect", "(Lcom/lansavan/core/data/consts/SocialNetwork;)V", "")]
		public unsafe void SocialNetworkConnect (Com.Lansavan.Core.Data.Consts.SocialNetwork p0)
		{
			// The SocialNetwork enum wrapper passes by handle without conversion.
			if (id_socialNetworkConnect_Lcom_lansavan_core_data_consts_SocialNetwork_ == IntPtr.Zero)
				id_socialNetworkConnect_Lcom_lansavan_core_data_consts_SocialNetwork_ = JNIEnv.GetMethodID (class_ref, "socialNetworkConnect", "(Lcom/lansavan/core/data/consts/SocialNetwork;)V");
			JNIEnv.CallVoidMethod (Handle, id_socialNetworkConnect_Lcom_lansavan_core_data_consts_SocialNetwork_, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='socialNetworkPost' and count(parameter)=2 and parameter[1][@type='com.lansavan.core.data.consts.SocialNetwork'] and parameter[2][@type='java.lang.String']]"
		[Register ("socialNetworkPost", "(Lcom/lansavan/core/data/consts/SocialNetwork;Ljava/lang/String;)V", "")]
		public unsafe void SocialNetworkPost (Com.Lansavan.Core.Data.Consts.SocialNetwork p0, string p1)
		{
			if (id_socialNetworkPost_Lcom_lansavan_core_data_consts_SocialNetwork_Ljava_lang_String_ == IntPtr.Zero)
				id_socialNetworkPost_Lcom_lansavan_core_data_consts_SocialNetwork_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "socialNetworkPost", "(Lcom/lansavan/core/data/consts/SocialNetwork;Ljava/lang/String;)V");
			// Only the string argument needs a temporary reference. The enum in p0 is used as is.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod (Handle, id_socialNetworkPost_Lcom_lansavan_core_data_consts_SocialNetwork_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='startSession' and count(parameter)=0]"
		[Register ("startSession", "()V", "")]
		public unsafe void StartSession ()
		{
			// Parameterless forward; no check against IsInitialized or EndSession is made on the
			// managed side.
			if (id_startSession == IntPtr.Zero)
				id_startSession = JNIEnv.GetMethodID (class_ref, "startSession", "()V");
			JNIEnv.CallVoidMethod (Handle, id_startSession);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.logic']/class[@name='SDKClient']/method[@name='tutorialCompleted' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("tutorialCompleted", "(I)V", "")]
		public unsafe void TutorialCompleted (int p0)
		{
			// The int is passed unchanged to the Java method, with no cleanup needed.
			if (id_tutorialCompleted_I == IntPtr.Zero)
				id_tutorialCompleted_I = JNIEnv.GetMethodID (class_ref, "tutorialCompleted", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_tutorialCompleted_I, new JValue (p0));
		}
	}
}
