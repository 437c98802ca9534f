/*
 * Gives C# access to a Java class through fourteen static object fields, a virtual name getter and
 * a static factory, all reached through JNI. Each static property resolves its Java field ID once,
 * and its getter and setter share that ID. The Java field is then read or written on every access,
 * so changes made on the Java side show on the next read. NetworkName calls into Java, and the
 * n_GetNetworkName callback lets Java call back into a C# override. Every JNI call here goes
 * through class_ref, which resolves the Java class on first use.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Data.Consts
{
	[global::Android.Runtime.Register ("com/lansavan/core/data/consts/SocialNetwork", DoNotGenerateAcw=true)]
	public class SocialNetwork : global::Java.Lang.Object {


		/// <summary>
		/// JNI field ID for the Java static field behind Evernote. Zero means not yet resolved, and
		/// whichever of the getter or setter runs first fills it in.
		/// </summary>
		static IntPtr Evernote_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Evernote']"
		[Register ("Evernote")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Evernote {
			get {
				// The descriptor must match the Java field's declared type exactly, or JNI cannot
				// find the field. Every property here uses the SocialNetwork object type.
				if (Evernote_jfieldId == IntPtr.Zero)
					Evernote_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Evernote", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Evernote_jfieldId);
				// TransferLocalRef hands the local reference from the field read to GetObject, so
				// the getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Evernote_jfieldId == IntPtr.Zero)
					Evernote_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Evernote", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				// The managed value becomes a fresh local reference that this setter owns and must
				// release.
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Evernote_jfieldId, __value);
				// Deleted only after SetStaticField, because the Java field then holds its own
				// reference to the object and the local one is no longer needed.
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// Separate cache for the Facebook field. Field IDs differ per field name, so one ID cannot
		/// serve two properties.
		/// </summary>
		static IntPtr Facebook_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Facebook']"
		[Register ("Facebook")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Facebook {
			// Each read fetches the current Java value, so an assignment made from Java is seen
			// here on the next read.
			get {
				if (Facebook_jfieldId == IntPtr.Zero)
					Facebook_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Facebook", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Facebook_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Assigning changes the Java static field itself, and every Java and C# reader of that
			// field then sees the new value.
			set {
				if (Facebook_jfieldId == IntPtr.Zero)
					Facebook_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Facebook", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Facebook_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// Field IDs stay valid while the Java class is loaded, so this one lookup serves every
		/// later get and set of GoogleMail.
		/// </summary>
		static IntPtr GoogleMail_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='GoogleMail']"
		[Register ("GoogleMail")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork GoogleMail {
			get {
				if (GoogleMail_jfieldId == IntPtr.Zero)
					GoogleMail_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GoogleMail", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				// class_ref is read on every access, but the class is resolved only the first
				// time, because the handle is kept in java_class_handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GoogleMail_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GoogleMail_jfieldId == IntPtr.Zero)
					GoogleMail_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GoogleMail", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GoogleMail_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// No lock guards this cache. Two threads racing here would look up the same ID, so the
		/// second write stores an equal value.
		/// </summary>
		static IntPtr GooglePlus_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='GooglePlus']"
		[Register ("GooglePlus")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork GooglePlus {
			get {
				if (GooglePlus_jfieldId == IntPtr.Zero)
					GooglePlus_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GooglePlus", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GooglePlus_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Setter and getter share the cached ID, so a set before any get still performs the
			// lookup exactly once.
			set {
				if (GooglePlus_jfieldId == IntPtr.Zero)
					GooglePlus_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GooglePlus", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GooglePlus_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the LinkedIn field, filled in on first access like the others.
		/// </summary>
		static IntPtr LinkedIn_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='LinkedIn']"
		[Register ("LinkedIn")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork LinkedIn {
			get {
				if (LinkedIn_jfieldId == IntPtr.Zero)
					LinkedIn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LinkedIn", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LinkedIn_jfieldId);
				// The wrapper handed back may be a C# object already bound to that Java instance,
				// rather than a new one each call.
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LinkedIn_jfieldId == IntPtr.Zero)
					LinkedIn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LinkedIn", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LinkedIn_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Pinterest field. Its name string must stay identical to the Java field name
		/// and to the Register attribute.
		/// </summary>
		static IntPtr Pinterest_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Pinterest']"
		[Register ("Pinterest")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Pinterest {
			get {
				if (Pinterest_jfieldId == IntPtr.Zero)
					Pinterest_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Pinterest", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Pinterest_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Pinterest_jfieldId == IntPtr.Zero)
					Pinterest_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Pinterest", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				// Any SocialNetwork wrapper can be stored, including one returned by Custom.
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Pinterest_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Qzone field, resolved lazily.
		/// </summary>
		static IntPtr Qzone_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Qzone']"
		[Register ("Qzone")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Qzone {
			get {
				if (Qzone_jfieldId == IntPtr.Zero)
					Qzone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Qzone", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Qzone_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Qzone_jfieldId == IntPtr.Zero)
					Qzone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Qzone", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				// The local reference created here is released below in the same call, so repeated
				// sets do not accumulate references.
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Qzone_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Reddit field, resolved lazily.
		/// </summary>
		static IntPtr Reddit_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Reddit']"
		[Register ("Reddit")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Reddit {
			get {
				if (Reddit_jfieldId == IntPtr.Zero)
					Reddit_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Reddit", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Reddit_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Reddit_jfieldId == IntPtr.Zero)
					Reddit_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Reddit", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Reddit_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Renren field, resolved lazily.
		/// </summary>
		static IntPtr Renren_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Renren']"
		[Register ("Renren")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Renren {
			get {
				if (Renren_jfieldId == IntPtr.Zero)
					Renren_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Renren", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Renren_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Renren_jfieldId == IntPtr.Zero)
					Renren_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Renren", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Renren_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Tumblr field, resolved lazily.
		/// </summary>
		static IntPtr Tumblr_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Tumblr']"
		[Register ("Tumblr")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Tumblr {
			get {
				if (Tumblr_jfieldId == IntPtr.Zero)
					Tumblr_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Tumblr", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Tumblr_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Tumblr_jfieldId == IntPtr.Zero)
					Tumblr_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Tumblr", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Tumblr_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Twitter field, resolved lazily.
		/// </summary>
		static IntPtr Twitter_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Twitter']"
		[Register ("Twitter")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Twitter {
			get {
				if (Twitter_jfieldId == IntPtr.Zero)
					Twitter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Twitter", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Twitter_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Twitter_jfieldId == IntPtr.Zero)
					Twitter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Twitter", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Twitter_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Viber field, resolved lazily.
		/// </summary>
		static IntPtr Viber_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Viber']"
		[Register ("Viber")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Viber {
			get {
				if (Viber_jfieldId == IntPtr.Zero)
					Viber_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Viber", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Viber_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Viber_jfieldId == IntPtr.Zero)
					Viber_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Viber", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Viber_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the Vk field, resolved lazily.
		/// </summary>
		static IntPtr Vk_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='Vk']"
		[Register ("Vk")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork Vk {
			get {
				if (Vk_jfieldId == IntPtr.Zero)
					Vk_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Vk", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Vk_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Vk_jfieldId == IntPtr.Zero)
					Vk_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Vk", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Vk_jfieldId, __value);
				JNIEnv.DeleteLocalRef (__value);
			}
		}

		/// <summary>
		/// ID for the WhatsApp field, the last of the fourteen static properties, all of which
		/// follow the same lookup, read and write steps.
		/// </summary>
		static IntPtr WhatsApp_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/field[@name='WhatsApp']"
		[Register ("WhatsApp")]
		public static global::Com.Lansavan.Core.Data.Consts.SocialNetwork WhatsApp {
			get {
				if (WhatsApp_jfieldId == IntPtr.Zero)
					WhatsApp_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WhatsApp", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WhatsApp_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (WhatsApp_jfieldId == IntPtr.Zero)
					WhatsApp_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WhatsApp", "Lcom/lansavan/core/data/consts/SocialNetwork;");
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, WhatsApp_jfieldId, __value);
				// Same release order as the other setters: the field is written first and the
				// local reference freed afterwards.
				JNIEnv.DeleteLocalRef (__value);
			}
		}


		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/lansavan/core/data/consts/SocialNetwork", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base class the Java class to use for non-virtual calls. NetworkName relies on
		/// it on its subclass path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// NetworkName compares this with GetType() to tell a direct instance from a C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SocialNetwork); }
		}

		/// <summary>
		/// Wraps an existing Java reference. This is the path used when GetObject in the getters
		/// and in Custom needs a new C# wrapper; transfer says who owns the handle.
		/// </summary>
		protected SocialNetwork (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-C# callback. It is created once, so the same delegate is
		/// returned on every request.
		/// </summary>
		static Delegate cb_getNetworkName;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on NetworkName, which is how the runtime finds it when
		/// binding getNetworkName for a C# subclass's Java type.
		/// </summary>
		static Delegate GetGetNetworkNameHandler ()
		{
			if (cb_getNetworkName == null)
				cb_getNetworkName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNetworkName);
			return cb_getNetworkName;
		}

		/// <summary>
		/// Runs when Java calls getNetworkName on an object backed by a C# subclass. It finds the
		/// C# wrapper for the Java this, reads the possibly overridden NetworkName, and returns it
		/// as a new Java string.
		/// </summary>
		static IntPtr n_GetNetworkName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling JNI frame, not to
			// this method.
			global::Com.Lansavan.Core.Data.Consts.SocialNetwork __this = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new Java string goes back to the Java caller as a local reference in the native
			// call's frame.
			return JNIEnv.NewString (__this.NetworkName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual-call path, cached after the first get. The subclass path looks
		/// up its ID on ThresholdClass instead.
		/// </summary>
		static IntPtr id_getNetworkName;
		public virtual unsafe string NetworkName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/method[@name='getNetworkName' and count(parameter)=0]"
			[Register ("getNetworkName", "()Ljava/lang/String;", "GetGetNetworkNameHandler")]
			get {
				if (id_getNetworkName == IntPtr.Zero)
					id_getNetworkName = JNIEnv.GetMethodID (class_ref, "getNetworkName", "()Ljava/lang/String;");
				// For the exact type, a normal virtual call lets Java dispatch. For a subclass, a
				// non-virtual call reaches the Java class's own getNetworkName, so a C# override
				// that calls base.NetworkName runs the Java code instead of looping back through
				// n_GetNetworkName.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNetworkName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNetworkName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static method ID for Custom, resolved on the first call and reused after that.
		/// </summary>
		static IntPtr id_Custom_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lansavan.core.data.consts']/class[@name='SocialNetwork']/method[@name='Custom' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Custom", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/SocialNetwork;", "")]
		public static unsafe global::Com.Lansavan.Core.Data.Consts.SocialNetwork Custom (string p0)
		{
			if (id_Custom_Ljava_lang_String_ == IntPtr.Zero)
				id_Custom_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "Custom", "(Ljava/lang/String;)Lcom/lansavan/core/data/consts/SocialNetwork;");
			// The C# argument becomes a Java string local reference that this method owns until it
			// is deleted below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// TransferLocalRef gives the wrapper ownership of the returned reference, so only the
			// argument's reference is left to free.
			global::Com.Lansavan.Core.Data.Consts.SocialNetwork __ret = global::Java.Lang.Object.GetObject<global::Com.Lansavan.Core.Data.Consts.SocialNetwork> (JNIEnv.CallStaticObjectMethod (class_ref, id_Custom_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Freed only after the call has returned, because the Java method needs the argument
			// valid while it runs.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
