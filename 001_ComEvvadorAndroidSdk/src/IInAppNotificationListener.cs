namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InAppNotificationListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppNotificationListener", "", "Com.Evvador.Android.Sdk.IInAppNotificationListenerInvoker")]
	public interface IInAppNotificationListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InAppNotificationListener']/method[@name='beforeShow' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("beforeShow", "(Ljava/util/Map;)Z", "GetBeforeShow_Ljava_util_Map_Handler:Com.Evvador.Android.Sdk.IInAppNotificationListenerInvoker, EvvaDor.Bindings.Android")]
		bool BeforeShow (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InAppNotificationListener']/method[@name='onDismissed' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[global::Android.Runtime.Register ("onDismissed", "(Ljava/util/Map;Ljava/util/Map;)V", "GetOnDismissed_Ljava_util_Map_Ljava_util_Map_Handler:Com.Evvador.Android.Sdk.IInAppNotificationListenerInvoker, EvvaDor.Bindings.Android")]
		void OnDismissed (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InAppNotificationListener']/method[@name='onShow' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification']]"
		[global::Android.Runtime.Register ("onShow", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;)V", "GetOnShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Handler:Com.Evvador.Android.Sdk.IInAppNotificationListenerInvoker, EvvaDor.Bindings.Android")]
		void OnShow (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p0);
	}
}
