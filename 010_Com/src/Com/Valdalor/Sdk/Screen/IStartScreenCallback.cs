/*
 * Binds the Java callback interface StartScreenCallback so that C# code can implement start(),
 * which takes no arguments and returns nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valdalor.Sdk.Screen
{
	[Register ("com/valdalor/sdk/screen/StartScreenCallback", "", "Com.Valdalor.Sdk.Screen.IStartScreenCallbackInvoker")]
	public interface IStartScreenCallback : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Maps Start to the Java method start with signature ()V; the invoker named in the
		/// attribute wraps Java implementations.
		/// </summary>
		[Register ("start", "()V", "GetStartHandler:Com.Valdalor.Sdk.Screen.IStartScreenCallbackInvoker, Valdalor.Bindings.Android")]
		void Start ();
	}
}
