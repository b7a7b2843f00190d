// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.VisibleRegion): the four
// corners of the part of the map in view and the bounds holding them.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/VisibleRegion", DoNotGenerateAcw = true)]
	public sealed partial class VisibleRegion : Java.Lang.Object
	{
		public VisibleRegion (LatLng nearLeft, LatLng nearRight, LatLng farLeft, LatLng farRight, LatLngBounds latLngBounds)
		{
			NearLeft = nearLeft;
			NearRight = nearRight;
			FarLeft = farLeft;
			FarRight = farRight;
			LatLngBounds = latLngBounds;
		}

		public LatLng NearLeft { get; }

		public LatLng NearRight { get; }

		public LatLng FarLeft { get; }

		public LatLng FarRight { get; }

		public LatLngBounds LatLngBounds { get; }
	}
}
