// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.Projection): turns map points
// into screen pixels and back with the Web Mercator projection the real map uses (256 dp wide world at zoom 0,
// doubling with each zoom level), for the camera it was taken at. The screen is the map view's size, or the
// device's display before the view has one; the camera target sits in the middle of the area left by the map's
// padding, and the visible region is that area.
using System;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/Projection", DoNotGenerateAcw = true)]
	public sealed partial class Projection : Java.Lang.Object
	{
		readonly double worldSize, centerX, centerY, targetX, targetY;
		readonly int left, top, right, bottom;

		internal Projection (GoogleMap map, CameraPosition camera)
		{
			var (width, height) = ViewportSize (map);
			left = map.PaddingLeft;
			top = map.PaddingTop;
			right = width - map.PaddingRight;
			bottom = height - map.PaddingBottom;
			centerX = (left + right) / 2d;
			centerY = (top + bottom) / 2d;
			worldSize = WorldSize (camera.Zoom);
			targetX = MercatorX (camera.Target.Longitude) * worldSize;
			targetY = MercatorY (camera.Target.Latitude) * worldSize;
		}

		public Point ToScreenLocation (LatLng location) =>
			new Point ((int) Math.Round (centerX + MercatorX (location.Longitude) * worldSize - targetX),
				(int) Math.Round (centerY + MercatorY (location.Latitude) * worldSize - targetY));

		public LatLng FromScreenLocation (Point point) => FromScreen (point.X, point.Y);

		public VisibleRegion VisibleRegion {
			get {
				var nearLeft = FromScreen (left, bottom);
				var nearRight = FromScreen (right, bottom);
				var farLeft = FromScreen (left, top);
				var farRight = FromScreen (right, top);
				var bounds = new LatLngBounds.Builder ().Include (nearLeft).Include (nearRight).Include (farLeft).Include (farRight).Build ();
				return new VisibleRegion (nearLeft, nearRight, farLeft, farRight, bounds);
			}
		}

		LatLng FromScreen (double x, double y) =>
			new LatLng (Latitude ((targetY + y - centerY) / worldSize), (targetX + x - centerX) / worldSize * 360d - 180d);

		internal static (int width, int height) ViewportSize (GoogleMap map)
		{
			var view = map.View;
			if (view != null && view.Width > 0 && view.Height > 0)
				return (view.Width, view.Height);
			var metrics = Android.App.DeviceHost.DisplayMetrics;
			return (metrics.WidthPixels, metrics.HeightPixels);
		}

		// The world's width in pixels at a zoom level.
		internal static double WorldSize (double zoom) => 256d * Android.App.DeviceHost.DisplayMetrics.Density * Math.Pow (2, zoom);

		// Longitude and latitude as fractions of the world's width (0 at 180° west / the north edge, 1 at 180° east / the south edge).
		internal static double MercatorX (double longitude) => (longitude + 180d) / 360d;

		internal static double MercatorY (double latitude)
		{
			var sin = Math.Min (Math.Max (Math.Sin (latitude * Math.PI / 180d), -0.9999), 0.9999);
			return 0.5 - Math.Log ((1 + sin) / (1 - sin)) / (4 * Math.PI);
		}

		static double Latitude (double mercatorY) => Math.Atan (Math.Sinh (Math.PI * (1 - 2 * mercatorY))) * 180d / Math.PI;
	}
}
