using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Interfaces {

	/// <summary>
	/// Told of the device's EvvaDor ID once it is known.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='OnInitEvvaDorIDListener']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/OnInitEvvaDorIDListener", "", "Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerInvoker")]
	public partial interface IOnInitEvvaDorIDListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("onInitEvvaDorID", "(Ljava/lang/String;)V", "GetOnInitEvvaDorID_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Interfaces.IOnInitEvvaDorIDListenerInvoker, EvvaDor.Bindings.Android")]
		void OnInitEvvaDorID (string p0);
	}
}
