using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// A package bought during a trip, as the trip history lists it.
    /// </summary>
    public class TripHistoryPackagesDto
    {
        [JsonProperty("IncludedMinutes")]
        public int IncludedMinutes { get; set; }

        [JsonProperty("IncludedKm")]
        public int IncludedKm { get; set; }

        [JsonProperty("Price")]
        public double Price { get; set; }
    }
}
