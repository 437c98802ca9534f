/*
 * Gives C# access to a Java class of static checks: a lookup of the install source, a payment
 * check and a time check. Every call resolves its JNI method ID once, converts string arguments to
 * Java strings and releases them afterwards. Results come back either as a VerifyStatus from the
 * three-string payment check, or through a listener object passed to the other payment overload
 * and to the time check. The public constructor creates a Java instance, but all the checks shown
 * are static and need no instance.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Lansavan.Cheat {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='LansaVanCheat']"
    [global::Android.Runtime.Register ("com/lansavan/cheat/LansaVanCheat", DoNotGenerateAcw=true)]
    public sealed class LansaVanCheat : global::Java.Lang.Object {
        /// <summary>
        /// Filled by FindClass the first time class_ref is read, so the class search happens once.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/lansavan/cheat/LansaVanCheat", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// stands for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (LansaVanCheat); }
        }

        /// <summary>
        /// Wraps a Java reference that already exists. transfer states whether the wrapper takes it
        /// over.
        /// </summary>
        internal LansaVanCheat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached JNI method ID of the no-argument Java constructor.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='LansaVanCheat']/constructor[@name='LansaVanCheat' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public LansaVanCheat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle set by the base constructor means this object already wraps a Java object,
            // so nothing is created.
            if (Handle != IntPtr.Zero)
                return;

            // Because the class is sealed, GetType normally equals LansaVanCheat, and the cached-ID
            // path below runs.
            if (GetType () != typeof (LansaVanCheat)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Looks up the constructor ID once and reuses it for later instances.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // StartCreateInstance allocates the Java object. SetHandle then ties it to this
            // wrapper before FinishCreateInstance runs the Java constructor.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached JNI method ID of the static getInstallSource().
        /// </summary>
        static IntPtr id_getInstallSource;
        public static string InstallSource {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='LansaVanCheat']/method[@name='getInstallSource' and count(parameter)=0]"
            [Register ("getInstallSource", "()Ljava/lang/String;", "GetGetInstallSourceHandler")]
            get {
                if (id_getInstallSource == IntPtr.Zero)
                    id_getInstallSource = JNIEnv.GetStaticMethodID (class_ref, "getInstallSource", "()Ljava/lang/String;");
                // Every read calls Java again, because the value is not cached. GetString copies
                // the Java string into a .NET string and releases the local reference.
                return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstallSource), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached method ID for the three-string verifyPayment overload, which returns a
        /// VerifyStatus.
        /// </summary>
        static IntPtr id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='LansaVanCheat']/method[@name='verifyPayment' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register ("verifyPayment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/lansavan/cheat/consts/VerifyStatus;", "")]
        public static unsafe global::Com.Lansavan.Cheat.Consts.VerifyStatus VerifyPayment (string p0, string p1, string p2)
        {
            if (id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "verifyPayment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/lansavan/cheat/consts/VerifyStatus;");
            // All three arguments become Java string local references. They must stay alive until
            // the Java call has returned.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            // The result is wrapped and takes ownership of its local reference before the argument
            // strings are freed.
            global::Com.Lansavan.Cheat.Consts.VerifyStatus __ret = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Cheat.Consts.VerifyStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
            // The three argument strings are released only after the call, and the result is
            // returned after that.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
            return __ret;
        }

        /// <summary>
        /// Cached method ID for the verifyPayment overload that reports through an OnVerifyListener
        /// instead of returning a value.
        /// </summary>
        static IntPtr id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lansavan_cheat_listener_OnVerifyListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='LansaVanCheat']/method[@name='verifyPayment' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.lansavan.cheat.listener.OnVerifyListener']]"
        [Register ("verifyPayment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lansavan/cheat/listener/OnVerifyListener;)V", "")]
        public static unsafe void VerifyPayment (string p0, string p1, string p2, global::Com.Lansavan.Cheat.Listener.IOnVerifyListener p3)
        {
            if (id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lansavan_cheat_listener_OnVerifyListener_ == IntPtr.Zero)
                id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lansavan_cheat_listener_OnVerifyListener_ = JNIEnv.GetStaticMethodID (class_ref, "verifyPayment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lansavan/cheat/listener/OnVerifyListener;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            // p3 is passed as its Java object reference. The outcome reaches p3, because this
            // overload returns nothing.
            JNIEnv.CallStaticVoidMethod  (class_ref, id_verifyPayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lansavan_cheat_listener_OnVerifyListener_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
            // Frees the local references of the three argument strings. p3 has no local reference
            // made here, so it is left alone.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
            JNIEnv.DeleteLocalRef (native_p2);
        }

        /// <summary>
        /// Cached method ID of the static verifyTime(OnTimeVerifyListener).
        /// </summary>
        static IntPtr id_verifyTime_Lcom_lansavan_cheat_listener_OnTimeVerifyListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.cheat']/class[@name='LansaVanCheat']/method[@name='verifyTime' and count(parameter)=1 and parameter[1][@type='com.lansavan.cheat.listener.OnTimeVerifyListener']]"
        [Register ("verifyTime", "(Lcom/lansavan/cheat/listener/OnTimeVerifyListener;)V", "")]
        public static unsafe void VerifyTime (global::Com.Lansavan.Cheat.Listener.IOnTimeVerifyListener p0)
        {
            if (id_verifyTime_Lcom_lansavan_cheat_listener_OnTimeVerifyListener_ == IntPtr.Zero)
                id_verifyTime_Lcom_lansavan_cheat_listener_OnTimeVerifyListener_ = JNIEnv.GetStaticMethodID (class_ref, "verifyTime", "(Lcom/lansavan/cheat/listener/OnTimeVerifyListener;)V");
            // No strings are created, so there are no local references to release. The only
            // argument is p0's Java object, and results reach p0.
            JNIEnv.CallStaticVoidMethod  (class_ref, id_verifyTime_Lcom_lansavan_cheat_listener_OnTimeVerifyListener_, new JValue (p0));
        }

    }
}
