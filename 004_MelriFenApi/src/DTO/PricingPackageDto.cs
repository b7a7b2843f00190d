/*
 * Describes one pricing package as the back end sends it, with localized texts in LanguageItemDto,
 * included minutes and kilometres, and the prices charged beyond them.
 */
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
    public class PricingPackageDto
    {
        [JsonProperty("PackageId")]
        public int PackageId { get; set; }
        /// <summary>
        /// Each localized text is a LanguageItemDto, so a language the back end omits is null
        /// inside that object.
        /// </summary>
        [JsonProperty("Titles")]
        public LanguageItemDto Titles { get; set; }
        [JsonProperty("PromotionalTitles")]
        public LanguageItemDto PromotionalTitles { get; set; }
        [JsonProperty("Descriptions")]
        public LanguageItemDto Descriptions { get; set; }
        [JsonProperty("IconUrl")]
        public String IconUrl { get; set; }
        /// <summary>
        /// PurchasePrice is decimal while the other prices are double, so C# needs an explicit
        /// conversion to combine them in arithmetic.
        /// </summary>
        [JsonProperty("PurchasePrice")]
        public decimal PurchasePrice { get; set; }
        [JsonProperty("IsDefaultTariff")]
        public Boolean IsDefaultTariff { get; set; }
        [JsonProperty("IncludedMinutes")]
        public int IncludedMinutes { get; set; }
        [JsonProperty("IncludedKm")]
        public int IncludedKm { get; set; }
        [JsonProperty("ExtraKmPrice")]
        public Double ExtraKmPrice { get; set; }
        [JsonProperty("ExtraMinutePrice")]
        public Double ExtraMinutePrice { get; set; }
        /// <summary>
        /// Nullable, like BasePrice and OopsyFee, so a price the back end omits stays null instead
        /// of reading as zero.
        /// </summary>
        [JsonProperty("ExtraHourPrice")]
        public Double? ExtraHourPrice { get; set; }
        [JsonProperty("ExtraDayPrice")]
        public Double? ExtraDayPrice { get; set; }
        [JsonProperty("IsPromotion")]
        public Boolean IsPromotion { get; set; }
        [JsonProperty("FranchisePrice")]
        public Double FranchisePrice { get; set; }
        [JsonProperty("MinimalTripPrice")]
        public Double MinimalTripPrice { get; set; }
        [JsonProperty("BasePrice")]
        public Double? BasePrice { get; set; }

        [JsonProperty("OopsyFee")] public double? OopsyFee { get; set; }
    }
}
