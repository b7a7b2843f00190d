using System;
using Com.Valdalor.Sdk.Screen;
using Android.Runtime;
using Java.Interop;

namespace Com.Valdalor.Sdk.Screen {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.valdalor.sdk.screen']/interface[@name='LoadingScreenProvider']"
	/// <summary>
	/// Named by ValdalorConfig and its Builder (constructor, copy, getter, componentN and setter);
	/// no caller reaches a member of it, so it declares none.
	/// </summary>
	[Register ("com/valdalor/sdk/screen/LoadingScreenProvider", "", "Com.Valdalor.Sdk.Screen.ILoadingScreenProviderInvoker")]
	public interface ILoadingScreenProvider : IJavaObject, IDisposable, IJavaPeerable {

	}
}
