using System;
using Com.Kyc.Valdalor.Screen;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Screen {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kyc.valdalor.screen']/interface[@name='SuccessScreenProvider']"
	/// <summary>
	/// Named by ValdalorConfig and its Builder (constructor, copy, getter, componentN and setter);
	/// no caller reaches a member of it, so it declares none.
	/// </summary>
	[Register ("com/kyc/valdalor/screen/SuccessScreenProvider", "", "Com.Kyc.Valdalor.Screen.ISuccessScreenProviderInvoker")]
	public interface ISuccessScreenProvider : IJavaObject, IDisposable, IJavaPeerable {

	}
}
