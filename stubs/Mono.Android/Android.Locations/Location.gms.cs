// Stand-in for the Android host's Mono.Android surface (android.location.Location): a position fix from a named
// provider. Added for the Maps stand-in's my-location reports.
using System;

namespace Android.Locations
{
	public partial class Location
	{
		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; set; }

		public virtual double Latitude { get; set; }

		public virtual double Longitude { get; set; }
	}
}
