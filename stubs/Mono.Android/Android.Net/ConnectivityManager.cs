// Stand-in for the Android host's Mono.Android surface (android.net.ConnectivityManager, its NetworkCallback and
// Network): the device is online on one network; a default-network callback is told it is available when it
// registers, on the main thread's loop, as Android tells it at once.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Network", DoNotGenerateAcw = true)]
	public partial class Network : Java.Lang.Object
	{
		internal Network ()
		{
		}

		protected Network (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public partial class ConnectivityManager : Java.Lang.Object
	{
		static readonly Network network = new Network ();
		readonly List<NetworkCallback> callbacks = new List<NetworkCallback> ();

		internal ConnectivityManager ()
		{
		}

		protected ConnectivityManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Network ActiveNetwork => network;

		public void RegisterDefaultNetworkCallback (NetworkCallback networkCallback)
		{
			lock (callbacks) {
				if (callbacks.Contains (networkCallback))
					throw new Java.Lang.IllegalArgumentException ("NetworkCallback was already registered");
				callbacks.Add (networkCallback);
			}
			DeviceHost.RunOnMainThread (() => networkCallback.OnAvailable (network));
		}

		public void UnregisterNetworkCallback (NetworkCallback networkCallback)
		{
			lock (callbacks)
				callbacks.Remove (networkCallback);
		}

		[Register ("android/net/ConnectivityManager$NetworkCallback", DoNotGenerateAcw = true)]
		public partial class NetworkCallback : Java.Lang.Object
		{
			public NetworkCallback ()
			{
			}

			protected NetworkCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void OnAvailable (Network network)
			{
			}

			public virtual void OnLost (Network network)
			{
			}
		}
	}
}
