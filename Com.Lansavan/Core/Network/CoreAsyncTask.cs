/*
 * Wraps a Java AsyncTask subclass whose Java constructor takes an OnRequestSend, whose background
 * step turns Request objects into a Response, and whose post-execute step receives that Response.
 * Calls flow both ways. C# calls to DoInBackground1 and OnPostExecute go to the Java methods, and
 * Java calls come back through the cached delegates into the managed virtual methods, so C#
 * subclasses can override them. Each managed call compares GetType() with ThresholdType. An exact
 * CoreAsyncTask uses ordinary virtual JNI calls, while a subclass calls the Java base
 * implementation non-virtually. The generic DoInBackground casts each parameter to Request and
 * forwards it to DoInBackground1.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;

namespace Com.Lansavan.Core.Network
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='CoreAsyncTask']"
    [global::Android.Runtime.Register ("com/lansavan/core/network/CoreAsyncTask", DoNotGenerateAcw=true)]
    public class CoreAsyncTask : global::Android.OS.AsyncTask {
        /// <summary>
        /// JNI field ID of the static Java String field TAG, resolved on first access.
        /// </summary>
        static IntPtr TAG_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='CoreAsyncTask']/field[@name='TAG']"
        [Register ("TAG")]
        public static string Tag {
            get {
                if (TAG_jfieldId == IntPtr.Zero)
                    TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TAG_jfieldId);
                // GetString copies the Java string into a .NET string and releases the local
                // reference it was given.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (TAG_jfieldId == IntPtr.Zero)
                    TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG", "Ljava/lang/String;");
                // NewString creates a Java copy of value. Its local reference is deleted right
                // after the set, because the static field keeps its own reference.
                IntPtr native_value = JNIEnv.NewString (value);
                JNIEnv.SetStaticField (class_ref, TAG_jfieldId, native_value);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
        /// <summary>
        /// Filled by FindClass on the first class_ref read and reused afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Used when the runtime wraps an existing Java CoreAsyncTask. It is protected so
        /// subclasses can expose the same handle constructor.
        /// </summary>
        protected CoreAsyncTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached JNI ID of the Java constructor that takes an OnRequestSend.
        /// </summary>
        static IntPtr id_ctor_Lcom_lansavan_core_network_OnRequestSend_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='CoreAsyncTask']/constructor[@name='CoreAsyncTask' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.network.OnRequestSend']]"
        [Register (".ctor", "(Lcom/lansavan/core/network/OnRequestSend;)V", "")]
        public CoreAsyncTask (global::Com.Lansavan.Core.Network.IOnRequestSend p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle set already means a Java object exists for this wrapper, so no second one
            // is created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the constructor is found through the subclass's own Java
            // type by signature. The cached CoreAsyncTask constructor ID would create the wrong
            // Java class.
            if (GetType () != typeof (CoreAsyncTask)) {
                // Allocating first and calling SetHandle before FinishCreateInstance links this
                // wrapper to the Java object before its constructor runs with p0.
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/lansavan/core/network/OnRequestSend;)V", new JValue (p0)),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/lansavan/core/network/OnRequestSend;)V", new JValue (p0));
                return;
            }

            // This path runs only for an exact CoreAsyncTask. It looks up the constructor ID once
            // and reuses it.
            if (id_ctor_Lcom_lansavan_core_network_OnRequestSend_ == IntPtr.Zero)
                id_ctor_Lcom_lansavan_core_network_OnRequestSend_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/lansavan/core/network/OnRequestSend;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_lansavan_core_network_OnRequestSend_, new JValue (p0)),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_lansavan_core_network_OnRequestSend_, new JValue (p0));
        }

        /// <summary>
        /// Reads of class_ref trigger the one-time class search that fills java_class_handle.
        /// </summary>
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/lansavan/core/network/CoreAsyncTask", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass is the Java class used for non-virtual calls. ThresholdType is compared
        /// with GetType() to choose between the virtual and non-virtual paths.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (CoreAsyncTask); }
        }

        /// <summary>
        /// Cached delegate through which Java's DoInBackground1 reaches the managed override. It is
        /// named in the Register attribute below.
        /// </summary>
        static Delegate cb_DoInBackground1_arrayLcom_lansavan_core_network_Request_;
    #pragma warning disable 0169
        static Delegate GetDoInBackground1_arrayLcom_lansavan_core_network_Request_Handler ()
        {
            // The delegate is created once and reused for every callback from Java.
            if (cb_DoInBackground1_arrayLcom_lansavan_core_network_Request_ == null)
                cb_DoInBackground1_arrayLcom_lansavan_core_network_Request_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground1_arrayLcom_lansavan_core_network_Request_);
            return cb_DoInBackground1_arrayLcom_lansavan_core_network_Request_;
        }

        /// <summary>
        /// Java calls this when it runs DoInBackground1 on an object that has a managed peer.
        /// </summary>
        static IntPtr n_DoInBackground1_arrayLcom_lansavan_core_network_Request_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves ownership of the this-reference with Java.
            global::Com.Lansavan.Core.Network.CoreAsyncTask __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.CoreAsyncTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java Request array into a managed copy, so the managed override works
            // on that copy.
            global::Com.Lansavan.Core.Network.Request[] p0 = (global::Com.Lansavan.Core.Network.Request[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Lansavan.Core.Network.Request));
            // The virtual call reaches the most derived override. The Response is returned to Java
            // as a new local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground1 (p0));
            // Writes any element changes made by the override back into the Java array, so Java
            // sees the same contents afterwards.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
    #pragma warning restore 0169

        /// <summary>
        /// Cached method ID for DoInBackground1. It is used only on the virtual path, and the
        /// non-virtual path looks the ID up on each call.
        /// </summary>
        static IntPtr id_DoInBackground1_arrayLcom_lansavan_core_network_Request_;
        /// <summary>
        /// AsyncTask passes plain Java objects. Each one is cast to Request, so an element of any
        /// other type throws InvalidCastException before DoInBackground1 runs.
        /// </summary>
        protected override global::Java.Lang.Object DoInBackground (params global::Java.Lang.Object[] @params) {
            return DoInBackground1 (@params.Select(x => (Com.Lansavan.Core.Network.Request) x).ToArray());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='CoreAsyncTask']/method[@name='DoInBackground1' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.network.Request[]']]"
        [Register ("DoInBackground1", "([Lcom/lansavan/core/network/Request;)Lcom/lansavan/core/network/Response;", "GetDoInBackground1_arrayLcom_lansavan_core_network_Request_Handler")]
        protected virtual unsafe global::Com.Lansavan.Core.Network.Response DoInBackground1 (params global::Com.Lansavan.Core.Network.Request[] p0)
        {
            // Looks up the method ID once for the virtual call below.
            if (id_DoInBackground1_arrayLcom_lansavan_core_network_Request_ == IntPtr.Zero)
                id_DoInBackground1_arrayLcom_lansavan_core_network_Request_ = JNIEnv.GetMethodID (class_ref, "DoInBackground1", "([Lcom/lansavan/core/network/Request;)Lcom/lansavan/core/network/Response;");
            // The managed array is copied into a new Java array for the call.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            global::Com.Lansavan.Core.Network.Response __ret;
            // Only an exact CoreAsyncTask takes the virtual call. For a subclass, a virtual call
            // would dispatch back into the managed override. Instead, the non-virtual call runs
            // CoreAsyncTask's Java code, which lets an override call base.DoInBackground1 without
            // looping.
            if (GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.Response> (JNIEnv.CallObjectMethod  (Handle, id_DoInBackground1_arrayLcom_lansavan_core_network_Request_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.Response> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DoInBackground1", "([Lcom/lansavan/core/network/Request;)Lcom/lansavan/core/network/Response;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
            // Copies the Java array back into p0 so that changes made on the Java side reach the
            // caller's array, then frees the temporary Java array.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            return __ret;
        }

        /// <summary>
        /// Cached delegate through which Java's onPostExecute reaches the managed OnPostExecute.
        /// </summary>
        static Delegate cb_onPostExecute_Lcom_lansavan_core_network_Response_;
    #pragma warning disable 0169
        static Delegate GetOnPostExecute_Lcom_lansavan_core_network_Response_Handler ()
        {
            if (cb_onPostExecute_Lcom_lansavan_core_network_Response_ == null)
                cb_onPostExecute_Lcom_lansavan_core_network_Response_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostExecute_Lcom_lansavan_core_network_Response_);
            return cb_onPostExecute_Lcom_lansavan_core_network_Response_;
        }

        /// <summary>
        /// Java calls this on the task's peer. Neither the task reference nor the Response
        /// reference is taken over, since both stay owned by Java.
        /// </summary>
        static void n_OnPostExecute_Lcom_lansavan_core_network_Response_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Lansavan.Core.Network.CoreAsyncTask __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.CoreAsyncTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Lansavan.Core.Network.Response p0 = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Network.Response> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call runs the most derived managed override with the Response from the
            // background step.
            __this.OnPostExecute (p0);
        }
    #pragma warning restore 0169

        /// <summary>
        /// Method ID of onPostExecute(Response). It is cached for the virtual path.
        /// </summary>
        static IntPtr id_onPostExecute_Lcom_lansavan_core_network_Response_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.network']/class[@name='CoreAsyncTask']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.lansavan.core.network.Response']]"
        [Register ("onPostExecute", "(Lcom/lansavan/core/network/Response;)V", "GetOnPostExecute_Lcom_lansavan_core_network_Response_Handler")]
        protected virtual void OnPostExecute (global::Com.Lansavan.Core.Network.Response p0)
        {
            if (id_onPostExecute_Lcom_lansavan_core_network_Response_ == IntPtr.Zero)
                id_onPostExecute_Lcom_lansavan_core_network_Response_ = JNIEnv.GetMethodID (class_ref, "onPostExecute", "(Lcom/lansavan/core/network/Response;)V");
            // The same choice as in DoInBackground1: a virtual call for an exact CoreAsyncTask and
            // a non-virtual call to CoreAsyncTask's Java method for subclasses. This keeps
            // base.OnPostExecute from calling back into the override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_onPostExecute_Lcom_lansavan_core_network_Response_, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPostExecute", "(Lcom/lansavan/core/network/Response;)V"), new JValue (p0));
        }

    }
}
