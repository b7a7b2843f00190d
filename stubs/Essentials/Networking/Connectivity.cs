// Stand-in for Microsoft.Maui.Networking.Connectivity: the phone is on Wi-Fi with Internet access.
using System.Collections.Generic;

namespace Microsoft.Maui.Networking
{
    public enum NetworkAccess
    {
        Internet,
    }

    public enum ConnectionProfile
    {
        WiFi,
    }

    public interface IConnectivity
    {
        IEnumerable<ConnectionProfile> ConnectionProfiles { get; }

        NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        public static IConnectivity Current { get; } = new ConnectivityImplementation();

        public static NetworkAccess NetworkAccess => Current.NetworkAccess;

        /// <summary>
        /// Always reports Wi-Fi with Internet access; MAUI reports the device's real network state.
        /// </summary>
        private sealed class ConnectivityImplementation : IConnectivity
        {
            public IEnumerable<ConnectionProfile> ConnectionProfiles { get; } = new[] { ConnectionProfile.WiFi };

            public NetworkAccess NetworkAccess => NetworkAccess.Internet;
        }
    }
}
