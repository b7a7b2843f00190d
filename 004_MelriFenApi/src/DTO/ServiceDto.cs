/*
 * Newtonsoft.Json model of one service's prices and display data. Several properties are renamed
 * from their JSON keys, such as ServiceId to Id and MinutePrice to PricePerMinute. The Formatted
 * properties are read-only, left out of JSON, and derived from the numeric prices.
 */
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class ServiceDto
    {
        [JsonProperty("ServiceId")]
        public int Id { get; set; }

        [JsonProperty("ServiceName")]
        public string Name { get; set; }

        [JsonProperty("MinutePrice")]
        public decimal PricePerMinute { get; set; }

        /// <summary>
        /// Nullable, so a missing or null JSON value stays null instead of becoming 0.
        /// </summary>
        [JsonProperty("PackageId")]
        public int? PackageId { get; set; }

        [JsonProperty("FranchisePrice")]
        public decimal? FranchisePrice { get; set; }

        /// <summary>
        /// A bare JsonProperty uses the property name itself as the JSON key, here "IconUri".
        /// </summary>
        [JsonProperty]
        public string IconUri { get; set; }

        /// <summary>
        /// "{0}" applies no rounding and uses the current culture, so 0.25m becomes "0.25", or
        /// "0,25" under a comma-decimal culture.
        /// </summary>
        [JsonIgnore]
        public string FormattedPricePerMinute => string.Format("{0}", PricePerMinute);

        [JsonProperty]
        public double PricePerHour { get; set; }

        [JsonIgnore]
        public string FormattedPricePerHour => string.Format("{0}", PricePerHour);

        [JsonProperty]
        public double PricePerDay { get; set; }

        [JsonProperty]
        public double PriceAdditionalKilometer { get; set; }

        [JsonIgnore]
        public string FormattedPricePerDay => string.Format("{0}", PricePerDay);

        [JsonIgnore]
        public string FormattedAdditionalKilometer => string.Format("{0}", PriceAdditionalKilometer);

        [JsonProperty]
        public bool IsVisible { get; set; }

        [JsonProperty]
        public ServiceType ServiceType { get; set; }

        [JsonProperty]
        public ServiceCategory ServiceCategory { get; set; }

        [JsonProperty]
        public decimal? PackageKmPrice { get; set; }

        [JsonProperty]
        public decimal? PackageTimePrice { get; set; }

        [JsonProperty]
        public decimal? DefaultPackageBasePrice { get; set; }

        [JsonProperty]
        public bool IsNew { get; set; }

        [JsonProperty]
        public string VehicleIconUri { get; set; }

        [JsonProperty]
        public string BrandIconUri { get; set; }

        [JsonProperty("MinimalTripPrice")] public decimal? MinimalTripPrice { get; set; }
    }
}
