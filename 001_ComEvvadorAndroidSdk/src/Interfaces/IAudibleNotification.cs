namespace Com.Evvador.Android.Sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='AudibleNotification']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/AudibleNotification", "", "Com.Evvador.Android.Sdk.Interfaces.IAudibleNotificationInvoker")]
	public interface IAudibleNotification : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='AudibleNotification']/method[@name='setSound' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='androidx.core.app.NotificationCompat.Builder'] and parameter[4][@type='com.evvador.android.sdk.EvvaDorInstanceConfig']]"
		[global::Android.Runtime.Register ("setSound", "(Landroid/content/Context;Landroid/os/Bundle;Landroidx/core/app/NotificationCompat$Builder;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Landroidx/core/app/NotificationCompat$Builder;", "GetSetSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_Handler:Com.Evvador.Android.Sdk.Interfaces.IAudibleNotificationInvoker, EvvaDor.Bindings.Android")]
		global::AndroidX.Core.App.NotificationCompat.Builder SetSound (global::Android.Content.Context p0, global::Android.OS.Bundle p1, global::AndroidX.Core.App.NotificationCompat.Builder p2, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig p3);
	}
}
