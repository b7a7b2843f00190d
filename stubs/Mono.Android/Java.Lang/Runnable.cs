// Stand-in for the Android host's Mono.Android surface (Java.Lang.Runnable: an IRunnable that runs an action).
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("mono/java/lang/Runnable", DoNotGenerateAcw = true)]
	public sealed partial class Runnable : Object, IRunnable
	{
		readonly Action handler;

		public Runnable (Action handler)
		{
			this.handler = handler ?? throw new ArgumentNullException (nameof (handler));
		}

		public void Run () => handler ();
	}
}
