// Stand-in for the Android host's Mono.Android surface (android.os.Process): the app runs in the device's one
// process; killing it goes to the device (DeviceHost.KillProcess), else ends this process as Android would.
using System;
using Android.App;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Process", DoNotGenerateAcw = true)]
	public partial class Process : Java.Lang.Object
	{
		protected Process (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static int MyPid () => Environment.ProcessId;

		public static void KillProcess (int pid)
		{
			if (DeviceHost.KillProcess != null)
				DeviceHost.KillProcess (pid);
			else if (pid == MyPid ())
				Environment.Exit (0);
		}
	}
}
