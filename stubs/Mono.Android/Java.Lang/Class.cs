// Stand-in for the Android host's Mono.Android surface (java.lang.Class): a Java class object, known by its name.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		readonly string name;
		readonly Type type;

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
			return new Class (type);
		}

		Class (Type type)
			: this (type.FullName)
		{
			this.type = type;
		}

		// A managed class answers for its instances; a class known only by name for none.
		public bool IsInstance (Object @object) => type != null && type.IsInstanceOfType (@object);

		public string Name => name;

		public override string ToString () => "class " + name;
	}
}
