/*
 * Turns the Java OnInitEvvaDorID callback into a .NET event. Each call from Java wraps its string
 * in InitEvvaDorIDEventArgs and raises Handler with the sender stored at construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Interfaces {

	public partial class InitEvvaDorIDEventArgs : global::System.EventArgs {

		public InitEvvaDorIDEventArgs (string p0)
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
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/interfaces/OnInitEvvaDorIDListenerImplementor")]
	internal sealed partial class IOnInitEvvaDorIDListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListener {

		object sender;

		public IOnInitEvvaDorIDListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/interfaces/OnInitEvvaDorIDListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The base call only allocates the Java object; this line runs its no-argument Java
			// constructor, so Java can use the listener only after it.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<InitEvvaDorIDEventArgs> Handler;

		public void OnInitEvvaDorID (string p0)
		{
			// Read once into a local so the null check and the call see the same delegate, even if
			// Handler changes in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new InitEvvaDorIDEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnInitEvvaDorIDListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
