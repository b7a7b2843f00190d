namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InboxMessageListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/InboxMessageListener", "", "Com.Evvador.Android.Sdk.IInboxMessageListenerInvoker")]
	public interface IInboxMessageListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InboxMessageListener']/method[@name='onInboxItemClicked' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.inbox.CTInboxMessage'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("onInboxItemClicked", "(Lcom/evvador/android/sdk/inbox/CTInboxMessage;II)V", "GetOnInboxItemClicked_Lcom_evvador_android_sdk_inbox_CTInboxMessage_IIHandler:Com.Evvador.Android.Sdk.IInboxMessageListenerInvoker, EvvaDor.Bindings.Android")]
		void OnInboxItemClicked (global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage p0, int p1, int p2);
	}
}
