namespace Com.Evvador.Android.Sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='NotificationRenderedListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/NotificationRenderedListener", "", "Com.Evvador.Android.Sdk.Interfaces.INotificationRenderedListenerInvoker")]
	public interface INotificationRenderedListener : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.interfaces']/interface[@name='NotificationRenderedListener']/method[@name='onNotificationRendered' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("onNotificationRendered", "(Z)V", "GetOnNotificationRendered_ZHandler:Com.Evvador.Android.Sdk.Interfaces.INotificationRenderedListenerInvoker, EvvaDor.Bindings.Android")]
		void OnNotificationRendered (bool p0);
	}
}
