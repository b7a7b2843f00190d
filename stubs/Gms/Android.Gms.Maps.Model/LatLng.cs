// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.LatLng): a point in
// degrees; latitude is clamped to [-90, 90] and longitude wrapped to [-180, 180) as the real class does.
using System;
using System.Globalization;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
	public sealed partial class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude)
		{
			Latitude = Math.Max (-90d, Math.Min (90d, latitude));
			Longitude = -180d <= longitude && longitude < 180d ? longitude : ((longitude - 180d) % 360d + 360d) % 360d - 180d;
		}

		public double Latitude { get; }

		public double Longitude { get; }

		public override bool Equals (Java.Lang.Object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;

		public override int GetHashCode () => HashCode.Combine (Latitude, Longitude);

		public override string ToString () =>
			string.Format (CultureInfo.InvariantCulture, "lat/lng: ({0},{1})", Latitude, Longitude);
	}
}
