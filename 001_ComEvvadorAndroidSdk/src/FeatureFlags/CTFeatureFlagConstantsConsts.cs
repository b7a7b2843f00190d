/*
 * Binds the name CTFeatureFlagConstantsConsts to the same Java class as CTFeatureFlagConstants;
 * Obsolete with true makes any use a compile error.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.FeatureFlags {
	[Register ("com/evvador/android/sdk/featureFlags/CTFeatureFlagConstants", DoNotGenerateAcw=true)]
	[Obsolete("Use the 'CTFeatureFlagConstants' type. This type will be removed in a future release.", true)]
	public abstract partial class CTFeatureFlagConstantsConsts : global::Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagConstants {
		/// <summary>
		/// Being private, this constructor cannot be called from outside the class to derive from
		/// it.
		/// </summary>
		CTFeatureFlagConstantsConsts() : base ()
		{
		}

		}
}
