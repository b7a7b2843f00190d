using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {

	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnNotificationClickedListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/OnNotificationClickedListener", "", "Com.Evvador.Android.Sdk.Pushnotification.IOnNotificationClickedListenerInvoker")]
	public partial interface IOnNotificationClickedListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnPushPermissionResponseListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/OnPushPermissionResponseListener", "", "Com.Evvador.Android.Sdk.Pushnotification.IOnPushPermissionResponseListenerInvoker")]
	public partial interface IOnPushPermissionResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnPushPermissionNeededListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/OnPushPermissionNeededListener", "", "Com.Evvador.Android.Sdk.Pushnotification.IOnPushPermissionNeededListenerInvoker")]
	public partial interface IOnPushPermissionNeededListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnInAppNotificationClickListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/OnInAppNotificationClickListener", "", "Com.Evvador.Android.Sdk.Pushnotification.IOnInAppNotificationClickListenerInvoker")]
	public partial interface IOnInAppNotificationClickListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
