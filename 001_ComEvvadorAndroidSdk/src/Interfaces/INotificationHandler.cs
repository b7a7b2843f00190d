namespace Com.Evvador.Android.Sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='NotificationHandler']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/NotificationHandler", "", "Com.Evvador.Android.Sdk.Interfaces.INotificationHandlerInvoker")]
	public interface INotificationHandler : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='NotificationHandler']/method[@name='onMessageReceived' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onMessageReceived", "(Landroid/content/Context;Landroid/os/Bundle;Ljava/lang/String;)Z", "GetOnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Interfaces.INotificationHandlerInvoker, EvvaDor.Bindings.Android")]
		bool OnMessageReceived (global::Android.Content.Context p0, global::Android.OS.Bundle p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='NotificationHandler']/method[@name='onNewToken' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onNewToken", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "GetOnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Interfaces.INotificationHandlerInvoker, EvvaDor.Bindings.Android")]
		bool OnNewToken (global::Android.Content.Context p0, string p1, string p2);
	}
}
