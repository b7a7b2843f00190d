namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='CTInboxListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/CTInboxListener", "", "Com.Evvador.Android.Sdk.ICTInboxListenerInvoker")]
	public interface ICTInboxListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='CTInboxListener']/method[@name='inboxDidInitialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("inboxDidInitialize", "()V", "GetInboxDidInitializeHandler:Com.Evvador.Android.Sdk.ICTInboxListenerInvoker, EvvaDor.Bindings.Android")]
		void InboxDidInitialize ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='CTInboxListener']/method[@name='inboxMessagesDidUpdate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("inboxMessagesDidUpdate", "()V", "GetInboxMessagesDidUpdateHandler:Com.Evvador.Android.Sdk.ICTInboxListenerInvoker, EvvaDor.Bindings.Android")]
		void InboxMessagesDidUpdate ();
	}
}
