using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Network {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='NetworkHeadersListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/network/NetworkHeadersListener", "", "Com.Evvador.Android.Sdk.Network.INetworkHeadersListenerInvoker")]
	public partial interface INetworkHeadersListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onAttachHeaders", "(Lcom/evvador/android/sdk/network/EndpointId;)Lorg/json/JSONObject;", "GetOnAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_Handler:Com.Evvador.Android.Sdk.Network.INetworkHeadersListenerInvoker, EvvaDor.Bindings.Android")]
		global::Org.Json.JSONObject OnAttachHeaders (global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId);

		[global::Android.Runtime.Register ("onSentHeaders", "(Lorg/json/JSONObject;Lcom/evvador/android/sdk/network/EndpointId;)V", "GetOnSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_Handler:Com.Evvador.Android.Sdk.Network.INetworkHeadersListenerInvoker, EvvaDor.Bindings.Android")]
		void OnSentHeaders (global::Org.Json.JSONObject? allHeaders, global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId);
	}

	/// <summary>
	/// Handler type of the implementor's onAttachHeaders: returns the headers to add for the endpoint.
	/// </summary>
	public delegate global::Org.Json.JSONObject NetworkHeadersOnAttachHeadersHandler (global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId);
}
