// Stand-in for the Android host's Mono.Android surface (java.lang.Enum): the base of bound Java enums.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object, IComparable, Java.IO.ISerializable
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public virtual string Name () => null;

		public virtual int Ordinal () => 0;

		public int CompareTo (Object o) => o is Enum e ? Ordinal ().CompareTo (e.Ordinal ()) : 0;
	}
}
