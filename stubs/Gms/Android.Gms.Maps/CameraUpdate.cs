// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.CameraUpdate and
// CameraUpdateFactory): a camera change, worked out against the map it is applied to (a bounds update fits the
// bounds in the map's viewport less its padding and the update's, by the map's Web Mercator projection).
using System;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/CameraUpdate", DoNotGenerateAcw = true)]
	public sealed partial class CameraUpdate : Java.Lang.Object
	{
		readonly Func<GoogleMap, CameraPosition> resolve;

		internal CameraUpdate (Func<GoogleMap, CameraPosition> resolve)
		{
			this.resolve = resolve;
		}

		internal CameraPosition Resolve (GoogleMap map) => resolve (map);
	}

	[Register ("com/google/android/gms/maps/CameraUpdateFactory", DoNotGenerateAcw = true)]
	public sealed partial class CameraUpdateFactory : Java.Lang.Object
	{
		public static CameraUpdate NewCameraPosition (CameraPosition cameraPosition)
		{
			if (cameraPosition == null)
				throw new Java.Lang.NullPointerException ("cameraPosition must not be null");
			return new CameraUpdate (_ => cameraPosition);
		}

		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom)
		{
			if (latLng == null)
				throw new Java.Lang.NullPointerException ("latLng must not be null");
			return new CameraUpdate (map => new CameraPosition (latLng, zoom, map.CameraPosition.Tilt, map.CameraPosition.Bearing));
		}

		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int padding) =>
			new CameraUpdate (map => {
				var (width, height) = Projection.ViewportSize (map);
				return Fit (bounds, width - map.PaddingLeft - map.PaddingRight - 2 * padding,
					height - map.PaddingTop - map.PaddingBottom - 2 * padding);
			});

		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int width, int height, int padding) =>
			new CameraUpdate (_ => Fit (bounds, width - 2 * padding, height - 2 * padding));

		// The camera showing the bounds whole in an area of the given pixels, centred on them.
		static CameraPosition Fit (LatLngBounds bounds, int width, int height)
		{
			if (bounds == null)
				throw new Java.Lang.NullPointerException ("bounds must not be null");
			if (width <= 0 || height <= 0)
				throw new Java.Lang.IllegalStateException ("Error using newLatLngBounds(LatLngBounds, int): View size is too small after padding is applied.");
			var west = Projection.MercatorX (bounds.Southwest.Longitude);
			var east = Projection.MercatorX (bounds.Northeast.Longitude);
			var north = Projection.MercatorY (bounds.Northeast.Latitude);
			var south = Projection.MercatorY (bounds.Southwest.Latitude);
			var zoom = (double) GoogleMap.MaxZoom;
			var baseSize = Projection.WorldSize (0);
			if (east > west)
				zoom = Math.Min (zoom, Math.Log2 (width / ((east - west) * baseSize)));
			if (south > north)
				zoom = Math.Min (zoom, Math.Log2 (height / ((south - north) * baseSize)));
			var centerY = (north + south) / 2;
			var center = new LatLng (Math.Atan (Math.Sinh (Math.PI * (1 - 2 * centerY))) * 180d / Math.PI, (west + east) / 2 * 360d - 180d);
			return new CameraPosition (center, (float) zoom, 0, 0);
		}
	}
}
