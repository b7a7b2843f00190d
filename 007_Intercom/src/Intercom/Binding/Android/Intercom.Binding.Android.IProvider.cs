namespace Intercom.Binding.Android;

/// <java-name>io/intercom/android/sdk/Provider</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/Provider", "", "Intercom.Binding.Android.IProviderInvoker")]
[global::Java.Interop.JavaTypeParameters(new string [] { "T", })]
public interface IProvider : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <java-name>get</java-name>
	[global::Android.Runtime.Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Intercom.Binding.Android.IProviderInvoker, Intercom.Bindings.Android")]
	global::Java.Lang.Object? Get ();
}
