/*
 * Immutable city description set once through the constructor: an id, a name, three icon URLs, map
 * coordinates, a country and a place identifier.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.Models
{
    public class CityModel
    {
        /// <summary>
        /// Each parameter goes to the property of the same name. Latitude comes before longitude
        /// here, the reverse of the MapCameraPosition constructor, so swapped arguments still
        /// compile.
        /// </summary>
        public CityModel(int id, string name, string mapIconActiveUrl, string mapIconInactiveUrl, string searchIconUrl,
            double latitude, double longitude, CountryCode countryCode, string placeId)
        {
            Id = id;
            Name = name;
            MapIconActiveUrl = mapIconActiveUrl;
            MapIconInactiveUrl = mapIconInactiveUrl;
            SearchIconUrl = searchIconUrl;
            Latitude = latitude;
            Longitude = longitude;
            CountryCode = countryCode;
            PlaceId = placeId;
        }

        public int Id { get; }
        public string Name { get; }
        public string MapIconActiveUrl { get; }
        public string MapIconInactiveUrl { get; }
        public string SearchIconUrl { get; }
        public double Latitude { get; }
        public double Longitude { get; }
        public CountryCode CountryCode { get; }
        public string PlaceId { get; }
    }
}
