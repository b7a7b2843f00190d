/*
 * Describes one pricing package as JSON whose keys match the property names; the nullable numbers
 * stay null when a field is missing or null instead of becoming zero.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class PricingPackagesPackageDto
    {
        [JsonProperty("PackageId")]
        public int? PackageId { get; set; }

        [JsonProperty("PromotionTitle")]
        public string PromotionTitle { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Amounts here are double, while ReservationPricingPackageDto uses decimal for its prices.
        /// </summary>
        [JsonProperty("PurchasePrice")]
        public double? PurchasePrice { get; set; }

        [JsonProperty("IncludedMinutes")]
        public int? IncludedMinutes { get; set; }

        [JsonProperty("IncludedKm")]
        public int? IncludedKm { get; set; }

        [JsonProperty("ExtraKmPrice")]
        public double? ExtraKmPrice { get; set; }

        [JsonProperty("ExtraMinutePrice")]
        public double? ExtraMinutePrice { get; set; }

        [JsonProperty("ExtraHourPrice")]
        public double? ExtraHourPrice { get; set; }

        [JsonProperty("ExtraDayPrice")]
        public double? ExtraDayPrice { get; set; }

        [JsonProperty("FranchisePrice")]
        public double? FranchisePrice { get; set; }

        /// <summary>
        /// Not nullable, so a missing IsDriveOver key leaves false.
        /// </summary>
        [JsonProperty("IsDriveOver")]
        public bool IsDriveOver { get; set; }

        /// <summary>
        /// Nullable like the other amounts, so it stays null when the JSON omits it.
        /// </summary>
        [JsonProperty("SavingOverPayAsYouGo")] public double? SavingOverPayAsYouGo { get; set; }
    }
}
