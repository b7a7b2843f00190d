using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='CTPushProviderListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/CTPushProviderListener", "", "Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderListenerInvoker")]
	public partial interface ICTPushProviderListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onNewToken", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V", "GetOnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderListenerInvoker, EvvaDor.Bindings.Android")]
		void OnNewToken (string p0, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1);
	}
}
