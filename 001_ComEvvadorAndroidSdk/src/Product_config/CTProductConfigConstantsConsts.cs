/*
 * Gives CTProductConfigConstantsConsts the same Java registration as CTProductConfigConstants;
 * Obsolete with true makes any use fail to compile.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Product_config {
	[Register ("com/evvador/android/sdk/product_config/CTProductConfigConstants", DoNotGenerateAcw=true)]
	[Obsolete("Use the 'CTProductConfigConstants' type. This type will be removed in a future release.", true)]
	public abstract partial class CTProductConfigConstantsConsts : global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigConstants {
		/// <summary>
		/// A private constructor keeps outside code from deriving from this class.
		/// </summary>
		CTProductConfigConstantsConsts() : base ()
		{
		}

		}
}
