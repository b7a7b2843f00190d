namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='PushPermissionResponseListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/PushPermissionResponseListener", "", "Com.Evvador.Android.Sdk.IPushPermissionResponseListenerInvoker")]
	public interface IPushPermissionResponseListener : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='PushPermissionResponseListener']/method[@name='onPushPermissionResponse' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("onPushPermissionResponse", "(Z)V", "GetOnPushPermissionResponse_ZHandler:Com.Evvador.Android.Sdk.IPushPermissionResponseListenerInvoker, EvvaDor.Bindings.Android")]
		void OnPushPermissionResponse (bool p0);
	}
}
