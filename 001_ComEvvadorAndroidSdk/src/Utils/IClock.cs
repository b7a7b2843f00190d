using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Utils {

	// Metadata.xml XPath interface reference: path="/api/interface[@name='Clock']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/utils/Clock", "", "Com.Evvador.Android.Sdk.Utils.IClockInvoker")]
	public partial interface IClock : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}
}
