using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Custom pricing package dto.
    /// </summary>
    public class CustomPricingPackageDto
    {
        /// <summary>
        /// Packagae price.
        /// </summary>
        [JsonProperty("PackagePrice")]
        public double? PackagePrice { get; set; }

        /// <summary>
        /// Included minutes.
        /// </summary>

        [JsonProperty("IncludedMinutes")]
        public int? IncludedMinutes { get; set; }

        /// <summary>
        /// Included km.
        /// </summary>

        [JsonProperty("IncludedKm")]
        public int? IncludedKm { get; set; }

        /// <summary>
        /// Excess price per km.
        /// </summary>

        [JsonProperty("ExtraKmPrice")]
        public double? ExtraKmPrice { get; set; }

        /// <summary>
        /// Excess price per min.
        /// </summary>

        [JsonProperty("ExtraMinutePrice")]
        public double? ExtraMinutePrice { get; set; }

        /// <summary>
        /// Excess price per hour.
        /// </summary>

        [JsonProperty("ExtraHourPrice")]
        public double? ExtraHourPrice { get; set; }

        /// <summary>
        /// Excess price per day.
        /// </summary>

        [JsonProperty("ExtraDayPrice")]
        public double? ExtraDayPrice { get; set; }

        /// <summary>
        /// Franchise price.
        /// </summary>

        [JsonProperty("FranchisePrice")]
        public double? FranchisePrice { get; set; }
    }
}
