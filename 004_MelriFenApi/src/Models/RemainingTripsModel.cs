/*
 * Carries a trip count under a Newtonsoft.Json field named RemainingTrips.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Models
{
    public class RemainingTripsModel
    {
        [JsonProperty("RemainingTrips")] public int RemainingTrips { get; set; }
    }
}
