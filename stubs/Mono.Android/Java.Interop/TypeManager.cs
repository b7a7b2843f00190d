// Stand-in for the Android host's Mono.Android surface (Java.Interop): the Java-to-managed type map that
// generated __TypeRegistrations fill at start-up.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly object gate = new object ();
		static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			if (packages == null)
				throw new ArgumentNullException (nameof (packages));
			if (lookups == null)
				throw new ArgumentNullException (nameof (lookups));
			if (packages.Length != lookups.Length)
				throw new ArgumentException ("`packages` and `lookups` arrays must have same length.");
			lock (gate) {
				// The pairs are only stored, and no member here consults them. Mono.Android's type
				// manager calls these lookups when it maps a Java type name to a managed type.
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
			}
		}

		// Each mapping is "java/name:Managed.Type, Assembly"; the mappings are sorted by Java name.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			if (mappings == null || javaType == null)
				return null;
			int lo = 0, hi = mappings.Length - 1;
			while (lo <= hi) {
				int mid = lo + (hi - lo) / 2;
				string entry = mappings [mid];
				int colon = entry.IndexOf (':');
				string key = colon < 0 ? entry : entry.Substring (0, colon);
				int c = string.CompareOrdinal (key, javaType);
				if (c == 0)
					return colon < 0 ? null : entry.Substring (colon + 1);
				if (c < 0)
					lo = mid + 1;
				else
					hi = mid - 1;
			}
			return null;
		}
	}
}
