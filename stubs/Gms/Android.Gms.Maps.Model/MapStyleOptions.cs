// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.MapStyleOptions): the
// style JSON a map is given; nothing is drawn, so it is only kept.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/MapStyleOptions", DoNotGenerateAcw = true)]
	public sealed partial class MapStyleOptions : Java.Lang.Object
	{
		public MapStyleOptions (string json)
		{
			Json = json;
		}

		public string Json { get; }
	}
}
