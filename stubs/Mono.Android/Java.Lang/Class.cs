// Stand-in for the Android host's Mono.Android surface (java.lang.Class): a Java class object, known by its name.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		readonly string name;

		public Class (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		Class (string name)
		{
			this.name = name;
		}

		public static Class FromType (Type type)
		{
			if (type == null)
				throw new ArgumentNullException (nameof (type));
			return new Class (type.FullName);
		}

		public string Name => name;

		public override string ToString () => "class " + name;
	}
}
