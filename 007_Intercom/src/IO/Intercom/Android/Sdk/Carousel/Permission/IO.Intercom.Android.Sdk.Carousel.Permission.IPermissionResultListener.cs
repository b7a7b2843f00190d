namespace IO.Intercom.Android.Sdk.Carousel.Permission;

/// <java-name>io/intercom/android/sdk/carousel/permission/PermissionResultListener</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/carousel/permission/PermissionResultListener", "", "IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker")]
public interface IPermissionResultListener : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <java-name>requestBackgroundLocationPermission</java-name>
	[global::Android.Runtime.Register ("requestBackgroundLocationPermission", "()V", "GetRequestBackgroundLocationPermissionHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Bindings.Android")]
	void RequestBackgroundLocationPermission ();

	/// <java-name>showDeniedPermanently</java-name>
	[global::Android.Runtime.Register ("showDeniedPermanently", "()V", "GetShowDeniedPermanentlyHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Bindings.Android")]
	void ShowDeniedPermanently ();

	/// <java-name>showDeniedTemporarily</java-name>
	[global::Android.Runtime.Register ("showDeniedTemporarily", "()V", "GetShowDeniedTemporarilyHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Bindings.Android")]
	void ShowDeniedTemporarily ();

	/// <java-name>showGranted</java-name>
	[global::Android.Runtime.Register ("showGranted", "()V", "GetShowGrantedHandler:IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListenerInvoker, Intercom.Bindings.Android")]
	void ShowGranted ();
}
