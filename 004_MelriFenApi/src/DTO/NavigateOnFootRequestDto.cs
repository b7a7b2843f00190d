using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Start and end points of a walking route, in degrees, sent as four separate numbers.
    /// Coordinates in degrees; ReturnRoute defaults to true when not set.
    /// </summary>
    public class NavigateOnFootRequestDto
    {
        /// <summary>
        /// Latitude of the start route.
        /// </summary>
        [JsonProperty("StartLatitude")]
        [JsonPropertyName("StartLatitude")]
        public Double StartLatitude { get; set; }

        /// <summary>
        /// Longitude of the start route.
        /// </summary>
        [JsonProperty("StartLongitude")]
        [JsonPropertyName("StartLongitude")]
        public Double StartLongitude { get; set; }

        /// <summary>
        /// Latitude of the end route.
        /// </summary>
        [JsonProperty("DestinationLatitude")]
        [JsonPropertyName("DestinationLatitude")]
        public Double DestinationLatitude { get; set; }

        /// <summary>
        /// Longitude of the end route.
        /// </summary>
        [JsonProperty("DestinationLongitude")]
        [JsonPropertyName("DestinationLongitude")]
        public Double DestinationLongitude { get; set; }

        /// <summary>
        /// If true - return route with full detail.
        /// Overview 'full' does not include overview on response (default: true)
        /// </summary>
        [JsonProperty("ReturnRoute")]
        [JsonPropertyName("ReturnRoute")]
        public bool ReturnRoute { get; set; } = true;
    }
}
