using Android.Runtime;
using Org.Json;

namespace Com.Lansavan.Core.Data.Metrics {

	/// <summary>
	/// Generated from 'com/lansavan/core/data/metrics/JSONable.java', Java package 'com/lansavan/core/data/metrics'.
	/// <para>Original class declaration: public interface JSONable</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/lansavan/core/data/metrics/JSONable", "", "Com.Lansavan.Core.Data.Metrics.IJSONableInvoker")]
	public interface IJSONable : IJavaObject {

		#region "java method declarations"

		/// <summary>
		/// The Java name and the JNI signature "()Lorg/json/JSONObject;" must match the Java
		/// interface exactly. The connector names the invoker handler in the LansaVan.Android
		/// assembly, so renaming either breaks dispatch.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler:Com.Lansavan.Core.Data.Metrics.IJSONableInvoker, LansaVan.Android")]
		JSONObject ToJSON ();

		#endregion

	}
}
