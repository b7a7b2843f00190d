using System;
using Com.Kyc.Valdalor.Screen;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Screen {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kyc.valdalor.screen']/interface[@name='SuccessScreenCallback']"
	[Register ("com/kyc/valdalor/screen/SuccessScreenCallback", "", "Com.Kyc.Valdalor.Screen.ISuccessScreenCallbackInvoker")]
	public interface ISuccessScreenCallback : IJavaObject, IDisposable, IJavaPeerable {

		/// <java-name>
		/// onCompleted
		/// </java-name>
		[Register ("onCompleted", "()V", "GetOnCompletedHandler:Com.Kyc.Valdalor.Screen.ISuccessScreenCallbackInvoker, Valdalor.Bindings.Android")]
		void OnCompleted ();

	}
}
