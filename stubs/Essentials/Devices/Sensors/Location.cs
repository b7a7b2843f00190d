// Stand-in for Microsoft.Maui.Devices.Sensors.Location: a point on the earth and the great-circle
// distance between two points.
using System;

namespace Microsoft.Maui.Devices.Sensors
{
    public enum DistanceUnits
    {
        Kilometers,
    }

    public class Location
    {
        private const double EarthRadiusKilometers = 6371;

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>Haversine distance, in the units asked for.</summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
        {
            static double Radians(double degrees) => degrees * Math.PI / 180;
            var dLat = Radians(latitudeEnd - latitudeStart);
            var dLon = Radians(longitudeEnd - longitudeStart);
            var a = Math.Pow(Math.Sin(dLat / 2), 2) +
                    Math.Cos(Radians(latitudeStart)) * Math.Cos(Radians(latitudeEnd)) * Math.Pow(Math.Sin(dLon / 2), 2);
            // The units argument is ignored and the result is always kilometres, unlike MAUI,
            // which converts to miles when Miles is asked for.
            return EarthRadiusKilometers * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
