// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.UiSettings): the map's controls
// and gestures switched on or off, only kept.
using System;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/UiSettings", DoNotGenerateAcw = true)]
	public sealed partial class UiSettings : Java.Lang.Object
	{
		internal UiSettings () { }

		public bool CompassEnabled { get; set; } = true;

		public bool IndoorLevelPickerEnabled { get; set; } = true;

		public bool MapToolbarEnabled { get; set; } = true;

		public bool MyLocationButtonEnabled { get; set; } = true;

		public bool ZoomControlsEnabled { get; set; }

		public bool RotateGesturesEnabled { get; set; } = true;

		public bool ScrollGesturesEnabled { get; set; } = true;

		public bool TiltGesturesEnabled { get; set; } = true;

		public bool ZoomGesturesEnabled { get; set; } = true;

		public void SetAllGesturesEnabled (bool enabled) =>
			RotateGesturesEnabled = ScrollGesturesEnabled = TiltGesturesEnabled = ZoomGesturesEnabled = enabled;
	}
}
