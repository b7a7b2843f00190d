using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Start and end points of a walking route, in degrees, sent as four separate numbers.
    /// </summary>
    public class NavigateOnFootRequestDto
    {
        [JsonProperty("StartLatitude")]
        public Double StartLatitude { get; set; }
        [JsonProperty("StartLongitude")]
        public Double StartLongitude { get; set; }
        [JsonProperty("DestinationLatitude")]
        public Double DestinationLatitude { get; set; }
        [JsonProperty("DestinationLongitude")]
        public Double DestinationLongitude { get; set; }
    }
}
