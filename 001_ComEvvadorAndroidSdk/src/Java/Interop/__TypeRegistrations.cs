/*
 * Resolves Java class names in two SDK packages to managed types. RegisterPackages gives
 * TypeManager each package prefix with a lookup delegate. On first use, a delegate builds its
 * mapping strings and passes them to Lookup, which loads the managed type name that matches.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_evvador_android_sdk_pushnotification_mappings;
		static string[] package_com_evvador_android_sdk_utils_mappings;

		public static void RegisterPackages ()
		{
			// Prefixes and delegates are paired by position, so both arrays must stay in the same
			// order.
			TypeManager.RegisterPackages (
					new string[] { "com/evvador/android/sdk/pushnotification", "com/evvador/android/sdk/utils" },
					new Converter<string, Type>[] { lookup_com_evvador_android_sdk_pushnotification_package, lookup_com_evvador_android_sdk_utils_package }
			);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			var map = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when no mapping matches or when the named type cannot be loaded.
			return map != null ? Type.GetType (map) : null;
		}

		static Type lookup_com_evvador_android_sdk_pushnotification_package (string klass)
		{
			// Built once, then reused; each entry holds a Java name, then a colon, then the
			// managed type name.
			if (package_com_evvador_android_sdk_pushnotification_mappings == null)
				package_com_evvador_android_sdk_pushnotification_mappings = new string [] {
					"com/evvador/android/sdk/pushnotification/PushConstants$PushType:Com.Evvador.Android.Sdk.Pushnotification.IPushConstants/PushType",
				};
			return Lookup (package_com_evvador_android_sdk_pushnotification_mappings, klass);
		}

		static Type lookup_com_evvador_android_sdk_utils_package (string klass)
		{
			if (package_com_evvador_android_sdk_utils_mappings == null)
				package_com_evvador_android_sdk_utils_mappings = new string [] {
					"com/evvador/android/sdk/utils/Clock$Companion:Com.Evvador.Android.Sdk.Utils.IClock/Companion",
					"com/evvador/android/sdk/utils/Clock$DefaultImpls:Com.Evvador.Android.Sdk.Utils.IClock/DefaultImpls",
				};
			return Lookup (package_com_evvador_android_sdk_utils_mappings, klass);
		}
	}
}
