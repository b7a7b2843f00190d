using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// CurrentPackageInfoDto.
    /// Package summary; all prices are nullable, so a missing price is null and not 0.
    /// </summary>
    public class CurrentPackageInfoDto
    {
        /// <summary>
        /// Default tariffplan title.
        /// Listing title
        /// </summary>
        [JsonProperty("Title")]
        [JsonPropertyName("Title")]
        public string Title { get; set; }

        /// <summary>
        /// Defining if pricing is default tariff or package.
        /// Flag indicating if this package is used for calculating the pricing
        /// </summary>
        [JsonProperty("IsDefaultTariff")]
        [JsonPropertyName("IsDefaultTariff")]
        public bool IsDefaultTariff { get; set; }

        /// <summary>
        /// Tariff plan minimal price.
        /// Minimal trip price
        /// </summary>
        [JsonProperty("MinimalTripPrice")]
        [JsonPropertyName("MinimalTripPrice")]
        public double? MinimalTripPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per minute to paid package).
        /// Price per minute, if trip exceeds the free limit
        /// </summary>
        [JsonProperty("ExtraMinPrice")]
        [JsonPropertyName("ExtraMinPrice")]
        public double? ExtraMinPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per hour to paid package).
        /// Price per hour, if trip exceeds the free limit
        /// </summary>
        [JsonProperty("ExtraHourPrice")]
        [JsonPropertyName("ExtraHourPrice")]
        public double? ExtraHourPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per day to paid package).
        /// Price per day, if trip exceeds the free limit
        /// </summary>
        [JsonProperty("ExtraDayPrice")]
        [JsonPropertyName("ExtraDayPrice")]
        public double? ExtraDayPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per km to paid package).
        /// Price per kilometer, if trip exceeds the free limit
        /// </summary>
        [JsonProperty("ExtraDistanceRate")]
        [JsonPropertyName("ExtraDistanceRate")]
        public double? ExtraDistanceRate { get; set; }

        /// <summary>
        /// Is franchise active or not.
        /// Indicating if this package is used together with Franchise
        /// </summary>
        [JsonProperty("IsFranchiseActive")]
        [JsonPropertyName("IsFranchiseActive")]
        public bool? IsFranchiseActive { get; set; }

        /// <summary>
        /// Franchise price.
        /// Price of the location
        /// </summary>
        [JsonProperty("BasePrice")]
        [JsonPropertyName("BasePrice")]
        public double? BasePrice { get; set; }

        /// <summary>
        /// Purchase package price (payment for using active package).
        /// Price of addition selections (Insurance & Services)
        /// </summary>
        [JsonProperty("PurchasePrice")]
        [JsonPropertyName("PurchasePrice")]
        public double? PurchasePrice { get; set; }
    }
}
