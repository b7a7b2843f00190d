using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Custom pricing package dto.
    /// Included custom package
    /// </summary>
    public class CustomPricingPackageDto
    {
        /// <summary>
        /// Packagae price.
        /// Total package price
        /// </summary>
        [JsonProperty("PackagePrice")]
        [JsonPropertyName("PackagePrice")]
        public double? PackagePrice { get; set; }

        /// <summary>
        /// Included minutes.
        /// Included minutes range
        /// </summary>
        [JsonProperty("IncludedMinutes")]
        [JsonPropertyName("IncludedMinutes")]
        public int? IncludedMinutes { get; set; }

        /// <summary>
        /// Included km.
        /// Included distance range in kilometers
        /// </summary>
        [JsonProperty("IncludedKm")]
        [JsonPropertyName("IncludedKm")]
        public int? IncludedKm { get; set; }

        /// <summary>
        /// Excess price per km.
        /// Tariff price per km, which is applied if trip exceeds above included limit
        /// </summary>
        [JsonProperty("ExtraKmPrice")]
        [JsonPropertyName("ExtraKmPrice")]
        public double? ExtraKmPrice { get; set; }

        /// <summary>
        /// Excess price per min.
        /// Tariff price per min, which is applied if trip exceeds above included limit
        /// </summary>
        [JsonProperty("ExtraMinutePrice")]
        [JsonPropertyName("ExtraMinutePrice")]
        public double? ExtraMinutePrice { get; set; }

        /// <summary>
        /// Excess price per hour.
        /// Tariff price per hour, which is applied if trip exceeds above included limit
        /// </summary>
        [JsonProperty("ExtraHourPrice")]
        [JsonPropertyName("ExtraHourPrice")]
        public double? ExtraHourPrice { get; set; }

        /// <summary>
        /// Excess price per day.
        /// Tariff price per day, which is applied if trip exceeds above included limit
        /// </summary>
        [JsonProperty("ExtraDayPrice")]
        [JsonPropertyName("ExtraDayPrice")]
        public double? ExtraDayPrice { get; set; }

        /// <summary>
        /// Franchise price.
        /// One time price for franchise purchase
        /// </summary>
        [JsonProperty("FranchisePrice")]
        [JsonPropertyName("FranchisePrice")]
        public double? FranchisePrice { get; set; }

        /// <summary>
        /// Estimated savings - Custom package price vs Over Pay As You Go price
        /// </summary>
        [JsonProperty("SavingOverPayAsYouGo")]
        [JsonPropertyName("SavingOverPayAsYouGo")]
        public double? SavingOverPayAsYouGo { get; set; }
    }
}
