/*
 * Maps LoginConstantsConsts onto the Java LoginConstants class; Obsolete with true turns every
 * reference into a compile error.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {
	[Register ("com/evvador/android/sdk/login/LoginConstants", DoNotGenerateAcw=true)]
	[Obsolete("Use the 'LoginConstants' type. This type will be removed in a future release.", true)]
	public abstract partial class LoginConstantsConsts : global::Com.Evvador.Android.Sdk.Login.LoginConstants {
		/// <summary>
		/// Private, so outside code cannot subclass through it.
		/// </summary>
		LoginConstantsConsts() : base ()
		{
		}

		}
}
