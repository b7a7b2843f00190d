/*
 * Adapts a Java push-provider listener to a .NET event: a Java-registered implementor raises
 * Handler on each OnNewToken call, with the token string and push type wrapped in event args, and
 * does nothing when no handler is attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {
	/// <summary>
	/// These event args hold the two callback values unchanged: P0 is the string and P1 is the push
	/// type.
	/// </summary>
	public class CTPushProviderEventArgs : global::System.EventArgs {
		public CTPushProviderEventArgs (string p0, IPushConstants.PushType p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}

		IPushConstants.PushType p1;
		public IPushConstants.PushType P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/interface[@name='CTPushProviderListener']"
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/pushnotification/CTPushProviderListenerImplementor")]
	internal sealed class ICTPushProviderListenerImplementor : global::Java.Lang.Object, IJavaObject, IJavaPeerable, ICTPushProviderListener {

		object sender;

		public global::System.EventHandler<CTPushProviderEventArgs>? Handler;

		/// <summary>
		/// Construction is two-phase: the Java peer is created and its local reference is handed to
		/// the base, then the Java constructor is finished on the bound handle.
		/// </summary>
		public ICTPushProviderListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/pushnotification/CTPushProviderListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Reading Handler into a local before the null check keeps a concurrent unsubscribe from
		/// causing a null call.
		/// </summary>
		public void OnNewToken (string p0, IPushConstants.PushType p1)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Evvador.Android.Sdk.Pushnotification.CTPushProviderEventArgs (p0, p1));
		}

		/// <summary>
		/// This returns true when no handler is attached to the implementor.
		/// </summary>
		internal static bool __IsEmpty (ICTPushProviderListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
