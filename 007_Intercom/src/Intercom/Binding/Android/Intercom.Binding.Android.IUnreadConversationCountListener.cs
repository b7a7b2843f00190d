namespace Intercom.Binding.Android;

/// <java-name>io/intercom/android/sdk/UnreadConversationCountListener</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/UnreadConversationCountListener", "", "Intercom.Binding.Android.IUnreadConversationCountListenerInvoker")]
public interface IUnreadConversationCountListener : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <java-name>onCountUpdate</java-name>
	[global::Android.Runtime.Register ("onCountUpdate", "(I)V", "GetOnCountUpdate_IHandler:Intercom.Binding.Android.IUnreadConversationCountListenerInvoker, Intercom.Bindings.Android")]
	void OnCountUpdate (int p0);
}
