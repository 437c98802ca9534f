using System;
using Android.Runtime;

namespace Com.Lansavan.Core.Utils {

	/// <summary>
	/// Generated from 'com/lansavan/core/utils/OnGetUdid.java', Java package 'com/lansavan/core/utils'.
	/// <para>Original class declaration: public interface OnGetUdid</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/lansavan/core/utils/OnGetUdid", "", "Com.Lansavan.Core.Utils.IOnGetUdidInvoker")]
	public interface IOnGetUdid : IJavaObject {

		#region "java method declarations"

		/// <summary>
		/// The signature "(Ljava/lang/String;)V" maps the Java String argument to a C# string and
		/// returns nothing. Changing the parameter type needs a matching signature and handler
		/// name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onGet", "(Ljava/lang/String;)V", "GetOnGet_Ljava_lang_String_Handler:Com.Lansavan.Core.Utils.IOnGetUdidInvoker, LansaVan.Android")]
		void OnGet (string p0);

		#endregion

	}
}
