using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelriFen.Core.Models.Google.Places
{
    /// <summary>
    /// Response from Google's Place Autocomplete API 
    /// https://developers.google.com/maps/documentation/places/web-service/autocomplete
    /// </summary>
    public class GooglePlaceResponse
    {
        /// <summary>
        /// Array containing place predictions.
        /// </summary>
        [JsonPropertyName("predictions")]
        public List<GooglePlacePrediction> Predictions { get; set; }

        /// <summary>
        /// Status code, indicating if the search was successful
        /// </summary>
        [JsonPropertyName("status")]
        public GooglePlaceResponseStatus Status { get; set; }
        
        /// <summary>
        /// Result of Details API request (point: lat, long)
        /// </summary>
        [JsonPropertyName("result")]
        public GooglePlaceResult Result { get; set; }
    }
    
    // https://developers.google.com/maps/documentation/places/web-service/details#Geometry
    public class GooglePlaceResult
    {
        [JsonPropertyName("geometry")]
        public GooglePlaceGeometry Geometry { get; set; }
    }

    /// <summary>
    /// Position part of a details result. Location holds the latitude and longitude.
    /// </summary>
    public class GooglePlaceGeometry
    {
        [JsonPropertyName("location")]
        public GooglePlaceGeometryLocation Location { get; set; }
    }
}
