/*
 * Holds the current, default and saved locations plus a default latitude and longitude as floats.
 * UpdateLocation takes doubles, and LocationUpdated carries no data.
 */
using System;
using Microsoft.Maui.Devices.Sensors;

namespace MelriFen.Core.Services.Internal
{
    public interface ILocationProvider
    {
        event EventHandler LocationUpdated;

        Location Location { get; }
        
        Location DefaultLocation { get; }

        float DefaultLatPosition { get; }

        float DefaultLonPosition { get; }

        Location SavedLocation { get; }

        void UpdateLocation(double latitude, double longitude);
    }
}
