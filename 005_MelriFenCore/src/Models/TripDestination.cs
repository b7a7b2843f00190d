/*
 * Read-only trip destination pairing a title with a GeoLibrary Point, both set in the constructor.
 */
using GeoLibrary.Model;

namespace MelriFen.Core.Models 
{
    public class TripDestination
    {
        public TripDestination(string title, Point geoPoint)
        {
            Title = title;
            GeoPoint = geoPoint;
        }

        public string Title { get; }
        public Point GeoPoint { get; }
    }
}
