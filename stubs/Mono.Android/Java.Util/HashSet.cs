// Stand-in for the Android host's Mono.Android surface (java.util.HashSet).
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/HashSet", DoNotGenerateAcw = true)]
	public partial class HashSet : Java.Lang.Object
	{
		public HashSet () { }
		protected HashSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
