// Stand-in for the Android host's Mono.Android surface (Android.Runtime.JNINativeWrapper): wraps a marshal
// delegate for registration with Java; with no Java side to call it, the delegate is handed back as it is.
using System;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException (nameof (dlg));
			return dlg;
		}
	}
}
