/*
 * Camera position whose private setters fix it after construction; the constructor takes longitude
 * first, then latitude, then zoom.
 */
namespace MelriFen.Core.Models
{
    public class MapCameraPosition
    {
        public MapCameraPosition(double longitude, double latitude, float zoom)
        {
            Longitude = longitude;
            Latitude = latitude;
            Zoom = zoom;
        }

        public double Longitude { get; private set; }
        public double Latitude { get; private set; }
        public float Zoom { get; private set; }
    }
}
