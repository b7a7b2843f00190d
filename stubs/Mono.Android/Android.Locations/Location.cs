// Stand-in for the Android host's Mono.Android surface (android.location.Location): a position fix from a named
// provider (the Maps stand-in's my-location reports).
using System;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		protected Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; set; }

		public virtual double Latitude { get; set; }

		public virtual double Longitude { get; set; }
	}
}
