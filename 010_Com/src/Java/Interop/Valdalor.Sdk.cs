/*
 * Tells the Android type manager how to map Java class names in two SDK packages to managed types.
 * RegisterPackages registers the package prefixes, and for each one a lookup function. When a name
 * is looked up, that function builds its "java/name:Managed.Name" table on first use. It then
 * resolves the managed name with reflection.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Left null until the first lookup in the enums package fills it.
		/// </summary>
		static string[] package_com_valdalor_sdk_enums_mappings;

		static string[] package_com_valdalor_sdk_mappings;

		/// <summary>
		/// Prefixes and lookup functions are paired by position, so the first prefix uses the first
		/// function; reordering one array without the other would send names to the wrong table.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[] { "com/valdalor/sdk/enums", "com/valdalor/sdk" },
					new Converter<string, Type>[] {
						lookup_com_valdalor_sdk_enums_package,
						lookup_com_valdalor_sdk_package
					});
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// Finds the managed type name paired with the Java name; when the Java name has no
			// entry, null is returned.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType takes a name known only at run time, which is why the trimming warning
			// is suppressed above; a name with no entry, or one that does not load, gives null.
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_com_valdalor_sdk_enums_package (string klass)
		{
			if (package_com_valdalor_sdk_enums_mappings == null) {
				package_com_valdalor_sdk_enums_mappings = new []{
					"com/valdalor/sdk/enums/DocumentInfo:Valdalor.Sdk.Enums.DocumentInfo",
					"com/valdalor/sdk/enums/Language:Valdalor.Sdk.Enums.Language",
					"com/valdalor/sdk/enums/LivenessCheck:Valdalor.Sdk.Enums.LivenessCheck",
					"com/valdalor/sdk/enums/NFCScan:Valdalor.Sdk.Enums.NFCScan",
				};
			}
			return Lookup (package_com_valdalor_sdk_enums_mappings, klass);
		}

		static Type lookup_com_valdalor_sdk_package (string klass)
		{
			if (package_com_valdalor_sdk_mappings == null) {
				package_com_valdalor_sdk_mappings = new []{
					"com/valdalor/sdk/Valdalor:Valdalor.Sdk.Valdalor",
					"com/valdalor/sdk/ValdalorConfig:Valdalor.Sdk.ValdalorConfig",
					"com/valdalor/sdk/ValdalorConfig$Builder:Valdalor.Sdk.ValdalorConfig/Builder",
					"com/valdalor/sdk/ValdalorConfig$Mode:Valdalor.Sdk.ValdalorConfig/Mode",
					"com/valdalor/sdk/ValdalorError:Valdalor.Sdk.ValdalorError",
					"com/valdalor/sdk/RecorderConfig:Valdalor.Sdk.RecorderConfig",
				};
			}
			return Lookup (package_com_valdalor_sdk_mappings, klass);
		}
	}
}
