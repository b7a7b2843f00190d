/*
 * Java-callable object that turns four permission-result callbacks into managed EventHandler
 * invocations. Each handler gets the sender passed to the constructor and a new empty EventArgs. A
 * callback with no handler attached does nothing.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Carousel.Permission
{
	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/carousel/permission/PermissionResultListenerImplementor")]
	internal sealed class IPermissionResultListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListener
	{
		object sender;

		/// <summary>
		/// Creates the Java peer through its no-argument constructor, then stores the sender that
		/// every handler receives.
		/// </summary>
		public IPermissionResultListenerImplementor (object sender)
			: base (((global::System.IntPtr) global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/carousel/permission/PermissionResultListenerImplementor", "()V")), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::System.IntPtr) (Handle)), "()V");
			this.sender = sender;
		}

		public EventHandler RequestBackgroundLocationPermissionHandler;
		public void RequestBackgroundLocationPermission ()
		{
			// Reading the field into a local before testing it stops a handler detached on another
			// thread from turning into a null call.
			var __h = RequestBackgroundLocationPermissionHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler ShowDeniedPermanentlyHandler;
		public void ShowDeniedPermanently ()
		{
			var __h = ShowDeniedPermanentlyHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler ShowDeniedTemporarilyHandler;
		public void ShowDeniedTemporarily ()
		{
			var __h = ShowDeniedTemporarilyHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler ShowGrantedHandler;
		public void ShowGranted ()
		{
			var __h = ShowGrantedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// True only when all four handlers are null; it checks the same fields the callbacks read,
		/// so adding a callback needs a matching check here.
		/// </summary>
		internal static bool __IsEmpty (IPermissionResultListenerImplementor value)
		{
			return value.RequestBackgroundLocationPermissionHandler == null && value.ShowDeniedPermanentlyHandler == null && value.ShowDeniedTemporarilyHandler == null && value.ShowGrantedHandler == null;
		}
	}
}
