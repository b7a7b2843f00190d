/*
 * Adapts Java SCDomainListener callbacks to two .NET delegates. The available callback wraps its
 * string in SCDomainAvailableEventArgs, and the unavailable one sends empty EventArgs. Both pass
 * the sender captured when the Java object was built.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Interfaces {

	public partial class SCDomainAvailableEventArgs : global::System.EventArgs {

		public SCDomainAvailableEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/interfaces/SCDomainListenerImplementor")]
	internal sealed partial class ISCDomainListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Interfaces.ISCDomainListener {

		object sender;

		public ISCDomainListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/interfaces/SCDomainListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java object begun in the base call by running its no-argument
			// constructor, before the sender is stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<SCDomainAvailableEventArgs> OnSCDomainAvailableHandler;

		public void OnSCDomainAvailable (string p0)
		{
			var __h = OnSCDomainAvailableHandler;
			if (__h != null)
				__h (sender, new SCDomainAvailableEventArgs (p0));
		}

		public EventHandler OnSCDomainUnavailableHandler;

		public void OnSCDomainUnavailable ()
		{
			// Copying the field first keeps the null check and the call on the same delegate.
			var __h = OnSCDomainUnavailableHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// Empty only when both delegates are null; a subscriber on either callback keeps it
		/// non-empty.
		/// </summary>
		internal static bool __IsEmpty (ISCDomainListenerImplementor value)
		{
			return value.OnSCDomainAvailableHandler == null && value.OnSCDomainUnavailableHandler == null;
		}
	}
}
