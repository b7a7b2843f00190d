namespace Com.Evvador.Android.Sdk.Inapp
{
	/// <summary>
	/// The third argument names the invoker type,
	/// "Com.Evvador.Android.Sdk.Inapp.IInAppListenerInvoker". It is used to wrap a Java-side
	/// InAppListener for managed callers, so renaming or moving the interface must keep this string
	/// in step. Each method's handler string adds ", EvvaDor.Bindings.Android", which must match the
	/// assembly name, or the handler lookup fails when Java calls in. The empty second argument
	/// means the type itself carries no JNI signature; only its methods do.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/InAppListener", "", "Com.Evvador.Android.Sdk.Inapp.IInAppListenerInvoker")]
	public interface IInAppListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/interface[@name='InAppListener']/method[@name='inAppNotificationDidClick' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("inAppNotificationDidClick", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;Ljava/util/HashMap;)V", "GetInAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_Handler:Com.Evvador.Android.Sdk.Inapp.IInAppListenerInvoker, EvvaDor.Bindings.Android")]
		void InAppNotificationDidClick (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p0, global::Android.OS.Bundle p1, global::System.Collections.Generic.IDictionary<string, string> p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/interface[@name='InAppListener']/method[@name='inAppNotificationDidDismiss' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[3][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("inAppNotificationDidDismiss", "(Landroid/content/Context;Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetInAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler:Com.Evvador.Android.Sdk.Inapp.IInAppListenerInvoker, EvvaDor.Bindings.Android")]
		void InAppNotificationDidDismiss (global::Android.Content.Context p0, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p1, global::Android.OS.Bundle p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/interface[@name='InAppListener']/method[@name='inAppNotificationDidShow' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[2][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("inAppNotificationDidShow", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetInAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler:Com.Evvador.Android.Sdk.Inapp.IInAppListenerInvoker, EvvaDor.Bindings.Android")]
		void InAppNotificationDidShow (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification p0, global::Android.OS.Bundle p1);
	}
}
