// Stand-in for the Android host's Mono.Android surface (android.location.LocationManager): the device's location
// providers (GPS and network) are on.
using System;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public partial class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		internal LocationManager ()
		{
		}

		protected LocationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool IsProviderEnabled (string provider) => provider == GpsProvider || provider == NetworkProvider;
	}
}
