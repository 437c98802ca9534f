/*
 * Each test calls one part of the Java binding and reads JNIEnv.Calls for the Java member it
 * reached, checking its class, JNI signature and arguments, and what comes back. Only calls after
 * the test's own mark are looked at, so calls left by earlier tests or app starts do not count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Com.Lansavan.Cheat;
using Com.Lansavan.Core;
using Com.Lansavan.Core.Data.Metrics.Aggregated.Events;
using Com.Lansavan.Core.Data.Metrics.Simple;
using Com.Lansavan.Core.Logic;
using Com.Lansavan.Core.Utils;
using Com.Lansavan.Core.Utils.Log;
using Com.Lansavan.Push;
using Com.Lansavan.Push.Unityplugin;
using Xunit;

namespace PersonalNefroCalc.Tests
{
	/// <summary>
	/// Each public call of the binding reaches its Java member with its arguments.
	/// </summary>
	public class BindingTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test takes its mark when it begins.
		/// </summary>
		readonly int _mark = JNIEnv.Calls.Count;

		JavaCall Call(string name)
		{
			// Last picks the newest matching call, passing over earlier calls of the same name
			// since the mark. If there is none, it throws InvalidOperationException.
			return AppRun.CallsSince(_mark).Last(c => c.Name == name);
		}

		[Fact]
		public void CustomEventCarriesItsParameters()
		{
			var p = new CustomEventParams();
			Assert.Empty(p.StringParams);
			p.StringParams["page"] = "CKDPage";
			LansaVan.CustomEvent("Navigate", p);

			var call = Call("customEvent");
			Assert.Equal("(Ljava/lang/String;Lcom/lansavan/core/data/metrics/aggregated/events/CustomEventParams;)V", call.Signature);
			Assert.Equal("Navigate", call.Args[0]);
			Assert.Equal("CKDPage", NavigationTests.Params(call)["page"]);
			// Passing the parameters to the call leaves the caller's dictionary as it was.
			Assert.Equal("CKDPage", p.StringParams["page"]);
		}

		[Fact]
		public void ConstructorsAndStaticCallsPassTheirArguments()
		{
			new AgeMetric(42);
			Assert.Equal(new object[] { 42 }, AppRun.CallsSince(_mark).Single(c => c.ClassName.EndsWith("/AgeMetric") && c.Name == "<init>").Args);

			Assert.Null(LansaVanCheat.VerifyPayment("order", "signature", "key"));
			Assert.Equal(new object[] { "order", "signature", "key" }, Call("verifyPayment").Args);

			CoreLog.D("tag", "message");
			Assert.Equal(new object[] { "tag", "message" }, Call("d").Args);

			Assert.Null(PushProxy.Connect(null));
			Assert.Equal("com/lansavan/push/unityplugin/PushProxy", Call("connect").ClassName);
		}

		[Fact]
		public void ClientCallsPassMapsAndAnswerUnpaid()
		{
			// The client wraps a Java instance made through its no-argument constructor, and the
			// local reference is handed over to the wrapper.
			var client = Java.Lang.Object.GetObject<SDKClient>(JNIEnv.StartCreateInstance("com/lansavan/core/logic/SDKClient", "()V"), JniHandleOwnership.TransferLocalRef);
			client.LevelUp(3, new Dictionary<string, Java.Lang.Integer> { { "gold", new Java.Lang.Integer(5) } });

			var call = Call("levelUp");
			Assert.Equal(3, call.Args[0]);
			var map = (IDictionary<object, object>) call.Args[1];
			// A map value reaches the Java side as an instance holding the boxed integer.
			Assert.Equal(5, ((JavaInstance) map["gold"]).Value);
			Assert.False(client.IsUserPaying);
		}

		[Fact]
		public void PushEventsSetAndClearTheListener()
		{
			var manager = new LansaVanPushManager();
			object sender = null;
			IDictionary<string, Java.Lang.Object> received = null;
			EventHandler<PushNotificationsReceivedEventArgs> handler = (s, e) => { sender = s; received = e.P0; };

			manager.PushNotificationsReceived += handler;
			var set = Call("setPushListener");
			Assert.Equal("mono/com/lansavan/push/PushListenerImplementor", ((JavaInstance) set.Args[0]).ClassName);

			// The Java side calls the listener it was given.
			var listener = Java.Lang.Object.GetObject<IPushListener>(((JavaInstance) set.Args[0]).Handle, JniHandleOwnership.DoNotTransfer);
			listener.OnPushNotificationsReceived(new Dictionary<string, Java.Lang.Object> { { "id", new Java.Lang.Integer(7) } });
			Assert.Same(manager, sender);
			// The integer passed in on the Java side arrives in the handler and leads back to the
			// same value through its handle.
			Assert.Equal(7, JNIEnv.GetInstance(received["id"].Handle).Value);

			manager.PushNotificationsReceived -= handler;
			// Removing the only handler sets the Java listener to null.
			Assert.Null(Call("setPushListener").Args[0]);
		}
	}
}
