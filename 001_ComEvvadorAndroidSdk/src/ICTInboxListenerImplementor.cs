/*
 * Carries two Java inbox callbacks into .NET events. Each callback has its own public delegate
 * field and fires it with the stored sender. The peer counts as empty only when neither field
 * holds a delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/CTInboxListenerImplementor")]
	internal sealed partial class ICTInboxListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.ICTInboxListener {

		object sender;

		public ICTInboxListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/CTInboxListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The Java no-argument constructor runs here, after the base constructor has taken
			// over the local reference. Only then is sender recorded.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler InboxDidInitializeHandler;

		public void InboxDidInitialize ()
		{
			// The delegate is copied before the null test, so an unsubscribe between the test and
			// the call cannot cause a NullReferenceException. With no delegate attached, the
			// callback does nothing.
			var __h = InboxDidInitializeHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler InboxMessagesDidUpdateHandler;

		public void InboxMessagesDidUpdate ()
		{
			// Uses the same copy-then-check pattern as InboxDidInitialize. The two callbacks share
			// the sender but never share a delegate.
			var __h = InboxMessagesDidUpdateHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (ICTInboxListenerImplementor value)
		{
			// Returns true only if both delegates are null. Attaching either one makes the peer
			// non-empty.
			return value.InboxDidInitializeHandler == null && value.InboxMessagesDidUpdateHandler == null;
		}
	}
}
