// Stand-in for the Android host's Mono.Android surface (android.os.Handler and Looper): every handler posts to
// the one main-thread loop that the device keeps (DeviceHost.Post); a delayed post waits on a timer, then goes
// to that loop. Work removed before it runs does not run.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed partial class Looper : Java.Lang.Object
	{
		Looper ()
		{
		}

		internal Looper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Looper MainLooper { get; } = new Looper ();

		// Only the main thread has a loop here.
		public static Looper MyLooper () => DeviceHost.IsMainThread ? MainLooper : null;

		public bool IsCurrentThread => ReferenceEquals (this, MainLooper) && DeviceHost.IsMainThread;
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		// Each posted piece of work, so that RemoveCallbacks can stop it while it waits.
		sealed class Pending
		{
			public object Key;
			public bool Removed;
			public IDisposable Timer;
		}

		readonly List<Pending> pending = new List<Pending> ();

		public Handler ()
			: this (Looper.MainLooper)
		{
		}

		public Handler (Looper looper)
		{
			Looper = looper ?? Looper.MainLooper;
		}

		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Looper Looper { get; }

		public bool Post (Action action) => Enqueue (action, action, 0);

		public bool Post (Java.Lang.IRunnable r) => Enqueue (r, r.Run, 0);

		public bool PostDelayed (Action action, long delayMillis) => Enqueue (action, action, delayMillis);

		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) => Enqueue (r, r.Run, delayMillis);

		public void RemoveCallbacks (Action action) => Remove (p => Equals (p.Key, action));

		public void RemoveCallbacks (Java.Lang.IRunnable r) => Remove (p => ReferenceEquals (p.Key, r));

		// A null token removes every piece of work waiting on this handler.
		public void RemoveCallbacksAndMessages (Java.Lang.Object token) => Remove (p => token == null);

		bool Enqueue (object key, Action run, long delayMillis)
		{
			if (run == null)
				return false;
			var entry = new Pending { Key = key };
			lock (pending)
				pending.Add (entry);
			Action once = () => {
				lock (pending) {
					if (entry.Removed)
						return;
					pending.Remove (entry);
				}
				run ();
			};
			if (delayMillis > 0)
				entry.Timer = DeviceHost.RunOnMainThreadDelayed (once, delayMillis);
			else
				DeviceHost.RunOnMainThread (once);
			return true;
		}

		void Remove (Predicate<Pending> match)
		{
			lock (pending) {
				foreach (var entry in pending.FindAll (match)) {
					entry.Removed = true;
					entry.Timer?.Dispose ();
				}
				pending.RemoveAll (match);
			}
		}
	}
}
