namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='CTFeatureFlagsListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/CTFeatureFlagsListener", "", "Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerInvoker")]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public interface ICTFeatureFlagsListener : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='CTFeatureFlagsListener']/method[@name='featureFlagsUpdated' and count(parameter)=0]"
		[global::Android.Runtime.Register ("featureFlagsUpdated", "()V", "GetFeatureFlagsUpdatedHandler:Com.Evvador.Android.Sdk.ICTFeatureFlagsListenerInvoker, EvvaDor.Bindings.Android")]
		[global::System.Obsolete (@"deprecated")]
		void FeatureFlagsUpdated ();
	}
}
