using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Amp {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='CTPushAmpListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/amp/CTPushAmpListener", "", "Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerInvoker")]
	public partial interface ICTPushAmpListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onPushAmpPayloadReceived", "(Landroid/os/Bundle;)V", "GetOnPushAmpPayloadReceived_Landroid_os_Bundle_Handler:Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListenerInvoker, EvvaDor.Bindings.Android")]
		void OnPushAmpPayloadReceived (global::Android.OS.Bundle p0);
	}
}
