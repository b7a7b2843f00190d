namespace Intercom.Binding.Android;

/// <java-name>io/intercom/android/sdk/IntercomStatusCallback</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/IntercomStatusCallback", "", "Intercom.Binding.Android.IIntercomStatusCallbackInvoker")]
public interface IIntercomStatusCallback : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <java-name>onFailure</java-name>
	[global::Android.Runtime.Register ("onFailure", "(Lio/intercom/android/sdk/IntercomError;)V", "GetOnFailure_Lio_intercom_android_sdk_IntercomError_Handler:Intercom.Binding.Android.IIntercomStatusCallbackInvoker, Intercom.Bindings.Android")]
	void OnFailure (global::Intercom.Binding.Android.IntercomError? intercomError);

	/// <java-name>onSuccess</java-name>
	[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler:Intercom.Binding.Android.IIntercomStatusCallbackInvoker, Intercom.Bindings.Android")]
	void OnSuccess ();
}
