namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InAppNotificationButtonListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppNotificationButtonListener", "", "Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerInvoker")]
	public interface IInAppNotificationButtonListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='InAppNotificationButtonListener']/method[@name='onInAppButtonClick' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("onInAppButtonClick", "(Ljava/util/HashMap;)V", "GetOnInAppButtonClick_Ljava_util_HashMap_Handler:Com.Evvador.Android.Sdk.IInAppNotificationButtonListenerInvoker, EvvaDor.Bindings.Android")]
		void OnInAppButtonClick (global::System.Collections.Generic.IDictionary<string, string> p0);
	}
}
