/*
 * Exposes three in-app notification callbacks from Java as .NET events, each with its own args
 * type. BeforeShow is the only callback that returns a result to Java: it builds a mutable
 * BeforeShowEventArgs, lets every attached handler see and change Handled, and returns whatever
 * value is left. OnDismissed passes two dictionaries and OnShow passes the notification object;
 * both return nothing and do nothing without a subscriber. The peer counts as empty only when all
 * three delegate fields are null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	public partial class BeforeShowEventArgs : global::System.EventArgs {

		bool handled;
		public bool Handled {
			// A writable property, unlike the other args in this file. Handlers use it to change
			// the value BeforeShow returns to Java.
			get { return handled; }
			// With a multicast delegate, every handler writes to this one field, so the last
			// handler to set it decides the result.
			set { handled = value; }
		}

		public BeforeShowEventArgs (bool handled, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			// The starting value comes from the caller. BeforeShow always passes true.
			this.handled = handled;
			this.p0 = p0;
		}

		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0;
		public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P0 {
			// Read-only. The map values are Java.Lang.Object, so handlers must cast or convert
			// entries themselves.
			get { return p0; }
		}
	}

	public partial class DismissedEventArgs : global::System.EventArgs {

		public DismissedEventArgs (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			// Both dictionaries are stored as given, in the order the Java callback passed them.
			this.p0 = p0;
			this.p1 = p1;
		}

		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0;
		public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P0 {
			get { return p0; }
		}

		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1;
		public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P1 {
			get { return p1; }
		}
	}

	public partial class ShowEventArgs : global::System.EventArgs {

		public ShowEventArgs (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p0)
		{
			// Holds the notification peer the callback provided, without checking for null.
			this.p0 = p0;
		}

		global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p0;
		public global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/InAppNotificationListenerImplementor")]
	internal sealed partial class IInAppNotificationListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.IInAppNotificationListener {

		object sender;

		public IInAppNotificationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/InAppNotificationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The base constructor has taken ownership of the new local reference. This runs the
			// Java "()V" constructor on it before sender is set.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<BeforeShowEventArgs> BeforeShowHandler;

		public bool BeforeShow (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			var __h = BeforeShowHandler;
			// With no handler attached, Java receives false, and no args object is created.
			if (__h == null)
				return false;
			// Handled starts as true. A handler that ignores Handled therefore leaves the result
			// true.
			var __e = new BeforeShowEventArgs (true, p0);
			__h (sender, __e);
			// Example: a single handler that sets Handled = false gives false. Two handlers where
			// the first sets false and the second sets true give true, because both write to the
			// same args object.
			return __e.Handled;
		}

		public EventHandler<DismissedEventArgs> OnDismissedHandler;

		public void OnDismissed (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			// The delegate is copied before the check, so a concurrent unsubscribe cannot cause a
			// NullReferenceException between the test and the call.
			var __h = OnDismissedHandler;
			if (__h != null)
				__h (sender, new DismissedEventArgs (p0, p1));
		}

		public EventHandler<ShowEventArgs> OnShowHandler;

		public void OnShow (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p0)
		{
			// Same local-copy pattern. A null notification is forwarded unchanged.
			var __h = OnShowHandler;
			if (__h != null)
				__h (sender, new ShowEventArgs (p0));
		}

		internal static bool __IsEmpty (IInAppNotificationListenerImplementor value)
		{
			// Returns true only when all three delegates are null. Any single subscription makes
			// it false. A null value argument throws.
			return value.BeforeShowHandler == null && value.OnDismissedHandler == null && value.OnShowHandler == null;
		}
	}
}
