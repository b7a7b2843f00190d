using System;
using Com.Kyc.Valdalor.Screen;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Screen {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kyc.valdalor.screen']/interface[@name='StartScreenCallback']"
	[Register ("com/kyc/valdalor/screen/StartScreenCallback", "", "Com.Kyc.Valdalor.Screen.IStartScreenCallbackInvoker")]
	public interface IStartScreenCallback : IJavaObject, IDisposable, IJavaPeerable {

		/// <java-name>
		/// start
		/// </java-name>
		[Register ("start", "()V", "GetStartHandler:Com.Kyc.Valdalor.Screen.IStartScreenCallbackInvoker, Valdalor.Bindings.Android")]
		void Start ();

	}
}
