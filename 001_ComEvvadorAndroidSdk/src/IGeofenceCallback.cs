namespace Com.Evvador.Android.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='GeofenceCallback']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/GeofenceCallback", "", "Com.Evvador.Android.Sdk.IGeofenceCallbackInvoker")]
	public interface IGeofenceCallback : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='GeofenceCallback']/method[@name='handleGeoFences' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("handleGeoFences", "(Lorg/json/JSONObject;)V", "GetHandleGeoFences_Lorg_json_JSONObject_Handler:Com.Evvador.Android.Sdk.IGeofenceCallbackInvoker, EvvaDor.Bindings.Android")]
		void HandleGeoFences (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='GeofenceCallback']/method[@name='triggerLocation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("triggerLocation", "()V", "GetTriggerLocationHandler:Com.Evvador.Android.Sdk.IGeofenceCallbackInvoker, EvvaDor.Bindings.Android")]
		void TriggerLocation ();
	}
}
