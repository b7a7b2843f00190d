// Stand-in for the Google Play services Location binding (com.google.android.gms.location.LocationServices,
// SettingsClient, LocationRequest, LocationSettingsRequest and LocationSettingsResponse): the settings check
// passes when the device has a position (the setting MELRIFEN_DEVICE_LOCATION, as the map stand-in reads it) and
// otherwise fails with a resolvable "resolution required" error, as with location switched off.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Tasks;
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationServices", DoNotGenerateAcw = true)]
	public sealed partial class LocationServices : Java.Lang.Object
	{
		public static SettingsClient GetSettingsClient (Context context) => new SettingsClient ();
	}

	[Register ("com/google/android/gms/location/SettingsClient", DoNotGenerateAcw = true)]
	public partial class SettingsClient : Java.Lang.Object
	{
		internal SettingsClient () { }

		public virtual Task CheckLocationSettings (LocationSettingsRequest locationSettingsRequest)
		{
			var source = new TaskCompletionSource ();
			// Only the device position setting decides the outcome. The request's location
			// requests and their priorities are never read, whereas Play services checks the
			// settings that each requested priority needs.
			if (string.IsNullOrWhiteSpace (Environment.GetEnvironmentVariable (Maps.GoogleMap.DeviceLocationVariable)))
				source.SetException (new ResolvableApiException (CommonStatusCodes.ResolutionRequired, "RESOLUTION_REQUIRED"));
			else
				source.SetResult (new LocationSettingsResponse ());
			return source.Task;
		}
	}

	[Register ("com/google/android/gms/location/LocationSettingsResponse", DoNotGenerateAcw = true)]
	public partial class LocationSettingsResponse : Java.Lang.Object
	{
		internal LocationSettingsResponse () { }
	}

	[Register ("com/google/android/gms/location/LocationRequest", DoNotGenerateAcw = true)]
	public sealed partial class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;

		LocationRequest () { }

		public static LocationRequest Create () => new LocationRequest ();

		// PRIORITY_BALANCED_POWER_ACCURACY (102) until set.
		public int Priority { get; private set; } = 102;

		public LocationRequest SetPriority (int priority)
		{
			Priority = priority;
			return this;
		}
	}

	[Register ("com/google/android/gms/location/LocationSettingsRequest", DoNotGenerateAcw = true)]
	public sealed partial class LocationSettingsRequest : Java.Lang.Object
	{
		LocationSettingsRequest (IList<LocationRequest> requests)
		{
			LocationRequests = requests;
		}

		public IList<LocationRequest> LocationRequests { get; }

		[Register ("com/google/android/gms/location/LocationSettingsRequest$Builder", DoNotGenerateAcw = true)]
		public sealed partial class Builder : Java.Lang.Object
		{
			readonly List<LocationRequest> requests = new List<LocationRequest> ();

			public Builder () { }

			public Builder AddLocationRequest (LocationRequest request)
			{
				requests.Add (request ?? throw new Java.Lang.IllegalArgumentException ("LocationRequest must not be null"));
				return this;
			}

			public LocationSettingsRequest Build () => new LocationSettingsRequest (requests.ToArray ());
		}
	}
}
