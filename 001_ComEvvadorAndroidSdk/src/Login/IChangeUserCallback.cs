using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {

	// Metadata.xml XPath interface reference: path="/api/interface[@name='ChangeUserCallback']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/login/ChangeUserCallback", "", "Com.Evvador.Android.Sdk.Login.IChangeUserCallbackInvoker")]
	public partial interface IChangeUserCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
