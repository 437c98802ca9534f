/*
 * Bridges a Java time-verification callback to a .NET event. The Java peer created in the
 * constructor forwards onVerify calls to OnVerify. OnVerify wraps the received TimeStatus in a
 * read-only TimeVerifyEventArgs and raises Handler, passing the sender captured at construction.
 */
using System;
using Android.Runtime;

namespace Com.Lansavan.Cheat.Listener {
	public class TimeVerifyEventArgs : global::System.EventArgs {

		public TimeVerifyEventArgs (global::Com.Lansavan.Cheat.Consts.TimeStatus p0)
		{
			this.p0 = p0;
		}

		private global::Com.Lansavan.Cheat.Consts.TimeStatus p0;
		public global::Com.Lansavan.Cheat.Consts.TimeStatus P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.RegisterAttribute ("mono/com/lansavan/cheat/listener/OnTimeVerifyListenerImplementor")]
	internal sealed class IOnTimeVerifyListenerImplementor : global::Java.Lang.Object, global::Com.Lansavan.Cheat.Listener.IOnTimeVerifyListener {

		object sender;

		public IOnTimeVerifyListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/lansavan/cheat/listener/OnTimeVerifyListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<TimeVerifyEventArgs> Handler;
#pragma warning restore 0649

		public void OnVerify (global::Com.Lansavan.Cheat.Consts.TimeStatus p0)
		{
			// Copying Handler to a local first means the null check and the call see the same
			// delegate even if it is unsubscribed concurrently; with no subscriber the status is
			// dropped.
			var __h = Handler;
			if (__h != null)
				__h (sender, new TimeVerifyEventArgs (p0));
		}

		/// <summary>
		/// True once every handler is removed; a null value throws.
		/// </summary>
		internal static bool __IsEmpty (IOnTimeVerifyListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
