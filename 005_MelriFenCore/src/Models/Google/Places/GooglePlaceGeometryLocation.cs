using System.Text.Json.Serialization;

namespace MelriFen.Core.Models.Google.Places
{
    /// <summary>
    /// Latitude and longitude of a place details result.
    /// </summary>
    public class GooglePlaceGeometryLocation
    {
        [JsonPropertyName("lat")]
        public double Latitude { get; set; }

        [JsonPropertyName("lng")]
        public double Longitude { get; set; }
    }
}
