// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.CameraPosition): where
// the camera looks (target), its zoom, tilt and bearing.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/CameraPosition", DoNotGenerateAcw = true)]
	public sealed partial class CameraPosition : Java.Lang.Object
	{
		public CameraPosition (LatLng target, float zoom, float tilt, float bearing)
		{
			Target = target ?? throw new Java.Lang.NullPointerException ("camera target must not be null.");
			Zoom = zoom;
			Tilt = tilt;
			Bearing = bearing;
		}

		public LatLng Target { get; }

		public float Zoom { get; }

		public float Tilt { get; }

		public float Bearing { get; }

		public static CameraPosition FromLatLngZoom (LatLng target, float zoom) => new CameraPosition (target, zoom, 0, 0);

		public override string ToString () => $"CameraPosition{{target={Target}, zoom={Zoom}, tilt={Tilt}, bearing={Bearing}}}";
	}
}
