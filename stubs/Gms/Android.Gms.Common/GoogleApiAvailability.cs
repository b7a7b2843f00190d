// Stand-in for the Google Play services Basement/Base binding (com.google.android.gms.common.GoogleApiAvailability,
// GoogleApiAvailabilityLight and ConnectionResult): the services of this stand-in answer, so the check reports
// SUCCESS.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Common
{
	[Register ("com/google/android/gms/common/GoogleApiAvailabilityLight", DoNotGenerateAcw = true)]
	public partial class GoogleApiAvailabilityLight : Java.Lang.Object
	{
		internal GoogleApiAvailabilityLight () { }

		public virtual int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.Success;
	}

	[Register ("com/google/android/gms/common/GoogleApiAvailability", DoNotGenerateAcw = true)]
	public partial class GoogleApiAvailability : GoogleApiAvailabilityLight
	{
		internal GoogleApiAvailability () { }

		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();
	}

	[Register ("com/google/android/gms/common/ConnectionResult", DoNotGenerateAcw = true)]
	public sealed partial class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
	}
}
