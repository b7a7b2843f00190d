// Stand-in for the Kotlin standard library binding (kotlin.Pair).
using System;
using Android.Runtime;

namespace Kotlin
{
	[Register ("kotlin/Pair", DoNotGenerateAcw = true)]
	public sealed partial class Pair : Java.Lang.Object
	{
		internal Pair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
