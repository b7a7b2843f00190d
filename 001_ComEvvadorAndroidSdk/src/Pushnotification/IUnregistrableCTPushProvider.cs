using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='UnregistrableCTPushProvider']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/UnregistrableCTPushProvider", "", "Com.Evvador.Android.Sdk.Pushnotification.IUnregistrableCTPushProviderInvoker")]
	public partial interface IUnregistrableCTPushProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("unregisterPush", "(Landroid/content/Context;)V", "GetUnregisterPush_Landroid_content_Context_Handler:Com.Evvador.Android.Sdk.Pushnotification.IUnregistrableCTPushProviderInvoker, EvvaDor.Bindings.Android")]
		void UnregisterPush (global::Android.Content.Context? p0);
	}
}
