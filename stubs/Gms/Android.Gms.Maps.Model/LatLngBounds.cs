// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.LatLngBounds and its
// Builder): a latitude/longitude rectangle. The builder takes the smallest rectangle holding every included
// point (longitudes are not wrapped across the 180th meridian).
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/LatLngBounds", DoNotGenerateAcw = true)]
	public sealed partial class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds (LatLng southwest, LatLng northeast)
		{
			if (southwest == null || northeast == null)
				throw new Java.Lang.IllegalArgumentException ("null southwest or northeast");
			if (northeast.Latitude < southwest.Latitude)
				throw new Java.Lang.IllegalArgumentException ("southern latitude exceeds northern latitude");
			Southwest = southwest;
			Northeast = northeast;
		}

		public LatLng Southwest { get; }

		public LatLng Northeast { get; }

		/// <summary>
		/// Takes the plain mean of the two longitudes. For bounds that cross the 180th meridian
		/// (west above east), Maps adds 360 before averaging, so the centre differs there.
		/// </summary>
		public LatLng Center => new LatLng ((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

		[Register ("com/google/android/gms/maps/model/LatLngBounds$Builder", DoNotGenerateAcw = true)]
		public sealed partial class Builder : Java.Lang.Object
		{
			double south = double.PositiveInfinity, north = double.NegativeInfinity;
			double west = double.PositiveInfinity, east = double.NegativeInfinity;

			public Builder () { }

			public Builder Include (LatLng point)
			{
				if (point == null)
					throw new Java.Lang.NullPointerException ("point must not be null");
				south = Math.Min (south, point.Latitude);
				north = Math.Max (north, point.Latitude);
				west = Math.Min (west, point.Longitude);
				east = Math.Max (east, point.Longitude);
				return this;
			}

			public LatLngBounds Build ()
			{
				if (double.IsInfinity (south))
					throw new Java.Lang.IllegalStateException ("no included points");
				return new LatLngBounds (new LatLng (south, west), new LatLng (north, east));
			}
		}
	}
}
