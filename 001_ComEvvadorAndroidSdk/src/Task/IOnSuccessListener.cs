using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Task {

	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnSuccessListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/task/OnSuccessListener", "", "Com.Evvador.Android.Sdk.Task.IOnSuccessListenerInvoker")]
	public partial interface IOnSuccessListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
