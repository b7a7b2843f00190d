using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Task {

	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnFailureListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/task/OnFailureListener", "", "Com.Evvador.Android.Sdk.Task.IOnFailureListenerInvoker")]
	public partial interface IOnFailureListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
