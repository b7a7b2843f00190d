/*
 * Sends an in-app button click from Java to a .NET EventHandler. The click payload arrives as a
 * string-to-string dictionary. It is placed in InAppNotificationButtonEventArgs and handed to the
 * subscribed delegate with the sender fixed at construction. If nothing is subscribed, the
 * callback does nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	public partial class InAppNotificationButtonEventArgs : global::System.EventArgs {

		public InAppNotificationButtonEventArgs (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			// Keeps the same dictionary object the callback received; no copy is made here.
			// Changes a handler makes through P0 are therefore made to that object.
			this.p0 = p0;
		}

		global::System.Collections.Generic.IDictionary<string, string> p0;
		public global::System.Collections.Generic.IDictionary<string, string> P0 {
			// Read-only property. Handlers can read or mutate the dictionary but cannot swap it
			// for another.
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/InAppNotificationButtonListenerImplementor")]
	internal sealed partial class IInAppNotificationButtonListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.IInAppNotificationButtonListener {

		object sender;

		public IInAppNotificationButtonListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/InAppNotificationButtonListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Finishes Java construction with the no-argument constructor on the handle already
			// owned by the base. Assigning sender must follow because the peer has to exist first.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<InAppNotificationButtonEventArgs> Handler;

		public void OnInAppButtonClick (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			// The delegate is read once, so the null check and the invocation always refer to the
			// same delegate.
			var __h = Handler;
			// The dictionary is passed through unchanged, including when it is null.
			if (__h != null)
				__h (sender, new InAppNotificationButtonEventArgs (p0));
		}

		internal static bool __IsEmpty (IInAppNotificationButtonListenerImplementor value)
		{
			// Returns true exactly when Handler is null. Throws if value is null.
			return value.Handler == null;
		}
	}
}
