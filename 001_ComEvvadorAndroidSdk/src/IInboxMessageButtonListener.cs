namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InboxMessageButtonListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/InboxMessageButtonListener", "", "Com.Evvador.Android.Sdk.IInboxMessageButtonListenerInvoker")]
	public interface IInboxMessageButtonListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InboxMessageButtonListener']/method[@name='onInboxButtonClick' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("onInboxButtonClick", "(Ljava/util/HashMap;)V", "GetOnInboxButtonClick_Ljava_util_HashMap_Handler:Com.Evvador.Android.Sdk.IInboxMessageButtonListenerInvoker, EvvaDor.Bindings.Android")]
		void OnInboxButtonClick (global::System.Collections.Generic.IDictionary<string, string> p0);
	}
}
