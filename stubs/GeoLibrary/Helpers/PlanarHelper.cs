// Stand-in for the GeoLibrary package: plane geometry on longitude/latitude pairs.
using System;
using System.Collections.Generic;
using GeoLibrary.Model;

namespace GeoLibrary.Helpers
{
    public static class PlanarHelper
    {
        private const double Tolerance = 1e-12;

        /// <summary>
        /// Even-odd ray casting: true when the point lies strictly inside the closed ring.
        /// </summary>
        public static bool IsInsideRing(IList<Point> ring, Point point)
        {
            var inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                var a = ring[i];
                var b = ring[j];
                if ((a.Latitude > point.Latitude) != (b.Latitude > point.Latitude))
                {
                    var crossLongitude = (b.Longitude - a.Longitude) * (point.Latitude - a.Latitude) / (b.Latitude - a.Latitude) + a.Longitude;
                    if (point.Longitude < crossLongitude)
                    {
                        inside = !inside;
                    }
                }
            }
            return inside;
        }

        /// <summary>
        /// True when the point lies on the segment from a to b.
        /// </summary>
        public static bool IsOnSegment(Point a, Point b, Point point)
        {
            var cross = (b.Longitude - a.Longitude) * (point.Latitude - a.Latitude) - (b.Latitude - a.Latitude) * (point.Longitude - a.Longitude);
            if (Math.Abs(cross) > Tolerance) return false;
            return point.Longitude >= Math.Min(a.Longitude, b.Longitude) - Tolerance
                && point.Longitude <= Math.Max(a.Longitude, b.Longitude) + Tolerance
                && point.Latitude >= Math.Min(a.Latitude, b.Latitude) - Tolerance
                && point.Latitude <= Math.Max(a.Latitude, b.Latitude) + Tolerance;
        }
    }
}
