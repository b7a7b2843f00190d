// Stand-in for the Android host's Mono.Android surface (java.lang.Runtime): Exit ends the app's process, through
// the device (DeviceHost.KillProcess) when it has one.
using System;
using Android.App;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Runtime", DoNotGenerateAcw = true)]
	public partial class Runtime : Object
	{
		static readonly Runtime current = new Runtime ();

		Runtime ()
		{
		}

		protected Runtime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Runtime GetRuntime () => current;

		public void Exit (int status)
		{
			if (DeviceHost.KillProcess != null)
				DeviceHost.KillProcess (Environment.ProcessId);
			else
				Environment.Exit (status);
		}
	}
}
