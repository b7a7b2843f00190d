/*
 * Extends the remaining-trips model with subscription fields for Newtonsoft.Json; nullable fields
 * stay null when absent, and AvailableCategories has no initializer, so it is null unless the JSON
 * supplies it.
 */
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Models
{
    public class SubscriptionModel : RemainingTripsModel
    {
        [JsonProperty("IncludedMinutes")] public int? IncludedMinutes { get; set; }

        [JsonProperty("IncludedKm")] public int? IncludedKm { get; set; }

        [JsonProperty("ValidUntil")] public DateTimeOffset? ValidUntil { get; set; }

        [JsonProperty("InitialTrips")] public int? InitialTrips { get; set; }

        [JsonProperty("AvailableCategories")] public List<ServiceCategory> AvailableCategories { get; set; }
    }
}
