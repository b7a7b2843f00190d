/*
 * Sends a Java failure-flush callback to a .NET EventHandler. The Context that Java passes is
 * wrapped in FailureFlushEventArgs, a read-only holder that keeps the reference exactly as
 * received. Each call builds a fresh args object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	public partial class FailureFlushEventArgs : global::System.EventArgs {

		public FailureFlushEventArgs (global::Android.Content.Context p0)
		{
			// Stores the reference only. A null Context is kept as null and is not checked.
			this.p0 = p0;
		}

		global::Android.Content.Context p0;
		public global::Android.Content.Context P0 {
			// Has no setter, so handlers see the Context the callback supplied and cannot replace
			// it.
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/FailureFlushListenerImplementor")]
	internal sealed partial class IFailureFlushListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.IFailureFlushListener {

		object sender;

		public IFailureFlushListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/FailureFlushListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java constructor with signature "()V" on the handle the base constructor
			// took ownership of. The sender is assigned afterwards.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<FailureFlushEventArgs> Handler;

		public void FailureFlush (global::Android.Content.Context p0)
		{
			// A local copy means a concurrent change to Handler cannot make the invoked delegate
			// null after it has passed the check.
			var __h = Handler;
			// A new FailureFlushEventArgs is created for each callback, so handlers never see the
			// Context from an earlier call.
			if (__h != null)
				__h (sender, new FailureFlushEventArgs (p0));
		}

		internal static bool __IsEmpty (IFailureFlushListenerImplementor value)
		{
			// True when Handler is null. A null value argument throws.
			return value.Handler == null;
		}
	}
}
