/*
 * Registers PushConstantsConsts to the Java PushConstants class; Obsolete with true makes every
 * use a compile error.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {
	[Register ("com/evvador/android/sdk/pushnotification/PushConstants", DoNotGenerateAcw=true)]
	[Obsolete("Use the 'PushConstants' type. This type will be removed in a future release.", true)]
	public abstract partial class PushConstantsConsts : global::Com.Evvador.Android.Sdk.Pushnotification.PushConstants {
		/// <summary>
		/// Private, so the class cannot be derived from outside.
		/// </summary>
		PushConstantsConsts() : base ()
		{
		}

		}
}
