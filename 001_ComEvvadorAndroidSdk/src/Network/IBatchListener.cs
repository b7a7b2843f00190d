using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Network {

	/// <summary>
	/// Told of each batch of events sent, with whether it went through.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='BatchListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/network/BatchListener", "", "Com.Evvador.Android.Sdk.Network.IBatchListenerInvoker")]
	public partial interface IBatchListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onBatchSent", "(Lorg/json/JSONArray;Z)V", "GetOnBatchSent_Lorg_json_JSONArray_ZHandler:Com.Evvador.Android.Sdk.Network.IBatchListenerInvoker, EvvaDor.Bindings.Android")]
		void OnBatchSent (global::Org.Json.JSONArray p0, bool p1);
	}
}
