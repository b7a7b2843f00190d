using System;
using Com.Kyc.Valdalor.Screen;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Screen {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kyc.valdalor.screen']/interface[@name='StartScreenProvider']"
	/// <summary>
	/// Named by ValdalorConfig and its Builder (constructor, copy, getter, componentN and setter);
	/// no caller reaches a member of it, so it declares none.
	/// </summary>
	[Register ("com/kyc/valdalor/screen/StartScreenProvider", "", "Com.Kyc.Valdalor.Screen.IStartScreenProviderInvoker")]
	public interface IStartScreenProvider : IJavaObject, IDisposable, IJavaPeerable {

	}
}
