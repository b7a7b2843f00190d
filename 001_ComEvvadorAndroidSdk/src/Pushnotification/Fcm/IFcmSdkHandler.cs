using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Fcm {

	// Metadata.xml XPath interface reference: path="/api/interface[@name='IFcmSdkHandler']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/fcm/IFcmSdkHandler", "", "Com.Evvador.Android.Sdk.Pushnotification.Fcm.IFcmSdkHandlerInvoker")]
	public partial interface IFcmSdkHandler : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
