namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='DidClickForHardPermissionListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/DidClickForHardPermissionListener", "", "Com.Evvador.Android.Sdk.IDidClickForHardPermissionListenerInvoker")]
	public interface IDidClickForHardPermissionListener : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='DidClickForHardPermissionListener']/method[@name='didClickForHardPermissionWithFallbackSettings' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("didClickForHardPermissionWithFallbackSettings", "(Z)V", "GetDidClickForHardPermissionWithFallbackSettings_ZHandler:Com.Evvador.Android.Sdk.IDidClickForHardPermissionListenerInvoker, EvvaDor.Bindings.Android")]
		void DidClickForHardPermissionWithFallbackSettings (bool p0);
	}
}
