/*
 * Binds the Java callback interface SuccessScreenCallback so that C# code can implement
 * onCompleted(), which takes no arguments and returns nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valdalor.Sdk.Screen
{
	[Register ("com/valdalor/sdk/screen/SuccessScreenCallback", "", "Com.Valdalor.Sdk.Screen.ISuccessScreenCallbackInvoker")]
	public interface ISuccessScreenCallback : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("onCompleted", "()V", "GetOnCompletedHandler:Com.Valdalor.Sdk.Screen.ISuccessScreenCallbackInvoker, Valdalor.Bindings.Android")]
		void OnCompleted ();
	}
}
