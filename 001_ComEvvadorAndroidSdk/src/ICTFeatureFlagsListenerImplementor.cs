/*
 * Turns one Java callback into a .NET event. Java calls FeatureFlagsUpdated on this peer, which
 * passes it on to the delegate in Handler. __IsEmpty reports when nothing is attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/CTFeatureFlagsListenerImplementor")]
	internal sealed partial class ICTFeatureFlagsListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.ICTFeatureFlagsListener {

		object sender;

		public ICTFeatureFlagsListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/CTFeatureFlagsListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The base constructor already owns the local reference from StartCreateInstance. This
			// call then runs the Java no-argument constructor on that handle, so the peer exists
			// before sender is stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler Handler;

		public void FeatureFlagsUpdated ()
		{
			// The delegate is read once into a local, so the null check and the call use the same
			// delegate even if Handler is reassigned in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (ICTFeatureFlagsListenerImplementor value)
		{
			// Throws NullReferenceException if value itself is null.
			return value.Handler == null;
		}
	}
}
