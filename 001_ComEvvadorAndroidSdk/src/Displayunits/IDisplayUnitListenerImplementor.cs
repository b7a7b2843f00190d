/*
 * Turns a Java display-unit listener callback into a .NET event. When Java calls
 * OnDisplayUnitsLoaded, the implementor wraps the list in DisplayUnitEventArgs and raises Handler,
 * using the sender fixed at construction as the event source. The implementor is a Java object in
 * its own right, so it can be handed to Java wherever a listener is expected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Displayunits {

	public partial class DisplayUnitEventArgs : global::System.EventArgs {

		/// <summary>
		/// Stores the list as given, with no copy; it is whatever the Java callback delivered.
		/// </summary>
		public DisplayUnitEventArgs (global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit> p0)
		{
			this.p0 = p0;
		}

		global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit> p0;
		public global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit> P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side class created for managed event subscriptions; each callback raises its handler
	/// with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/displayunits/DisplayUnitListenerImplementor")]
	internal sealed partial class IDisplayUnitListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Displayunits.IDisplayUnitListener {

		object sender;

		/// <summary>
		/// The base call allocates the Java object under the registered implementor class name, and
		/// the constructor then finishes it.
		/// </summary>
		public IDisplayUnitListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/displayunits/DisplayUnitListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// FinishCreateInstance runs the Java no-argument constructor on the handle allocated
			// above. Only after this is the Java object fully built.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A public multicast delegate field; null means no handler is attached.
		/// </summary>
		public EventHandler<DisplayUnitEventArgs> Handler;

		public void OnDisplayUnitsLoaded (global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Displayunits.Model.EvvaDorDisplayUnit> p0)
		{
			// Copying to a local first means a handler removed between the check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new DisplayUnitEventArgs (p0));
		}

		/// <summary>
		/// Reports whether any handler is left, so callers can tell that this implementor no longer
		/// has subscribers.
		/// </summary>
		internal static bool __IsEmpty (IDisplayUnitListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
