/*
 * Relays the Java batch-sent callback to a .NET event. OnBatchSent packs its JSON array and flag
 * into BatchEventArgs and raises Handler with the sender fixed at construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Network {

	public partial class BatchEventArgs : global::System.EventArgs {

		public BatchEventArgs (global::Org.Json.JSONArray p0, bool p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		/// <summary>
		/// Holds the JSONArray wrapper as received, so handlers read the same Java array that the
		/// callback passed.
		/// </summary>
		global::Org.Json.JSONArray p0;
		public global::Org.Json.JSONArray P0 {
			get { return p0; }
		}

		bool p1;
		public bool P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/network/BatchListenerImplementor")]
	internal sealed partial class IBatchListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Network.IBatchListener {

		object sender;

		public IBatchListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/network/BatchListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java constructor on the object the base call allocated; only then is the
			// sender recorded.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<BatchEventArgs> Handler;

		public void OnBatchSent (global::Org.Json.JSONArray p0, bool p1)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new BatchEventArgs (p0, p1));
		}

		/// <summary>
		/// True when Handler is null, meaning no subscriber is left on this listener.
		/// </summary>
		internal static bool __IsEmpty (IBatchListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
