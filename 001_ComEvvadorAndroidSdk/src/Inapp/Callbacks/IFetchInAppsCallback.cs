namespace Com.Evvador.Android.Sdk.Inapp.Callbacks
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.inapp.callbacks']/interface[@name='FetchInAppsCallback']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/callbacks/FetchInAppsCallback", "", "Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallbackInvoker")]
	public interface IFetchInAppsCallback : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.callbacks']/interface[@name='FetchInAppsCallback']/method[@name='onInAppsFetched' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("onInAppsFetched", "(Z)V", "GetOnInAppsFetched_ZHandler:Com.Evvador.Android.Sdk.Inapp.Callbacks.IFetchInAppsCallbackInvoker, EvvaDor.Bindings.Android")]
		void OnInAppsFetched (bool isSuccess);
	}
}
