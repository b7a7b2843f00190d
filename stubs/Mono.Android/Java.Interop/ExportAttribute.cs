// Stand-in for the Android host's Mono.Android surface (Java.Interop.ExportAttribute): marks a method Java calls
// by name; kept as a marker.
using System;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed partial class ExportAttribute : Attribute
	{
		public ExportAttribute ()
		{
		}

		public ExportAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
