namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='FailureFlushListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/FailureFlushListener", "", "Com.Evvador.Android.Sdk.IFailureFlushListenerInvoker")]
	public interface IFailureFlushListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='FailureFlushListener']/method[@name='failureFlush' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("failureFlush", "(Landroid/content/Context;)V", "GetFailureFlush_Landroid_content_Context_Handler:Com.Evvador.Android.Sdk.IFailureFlushListenerInvoker, EvvaDor.Bindings.Android")]
		void FailureFlush (global::Android.Content.Context p0);
	}
}
