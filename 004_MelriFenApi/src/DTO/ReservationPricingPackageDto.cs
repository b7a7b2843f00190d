/*
 * Describes a pricing package in JSON with decimal amounts; of these, only the hour and day prices
 * are nullable.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class ReservationPricingPackageDto
    {
        [JsonProperty("Title")]
        public string Title { get; set; }
        [JsonProperty("Description")]
        public string Description { get; set; }
        [JsonProperty("IsTariff")]
        public bool IsTariff { get; set; }
        /// <summary>
        /// Non-nullable, so a missing key leaves zero.
        /// </summary>
        [JsonProperty("PurchasePrice")]
        public decimal PurchasePrice { get; set; }
        [JsonProperty("MinutePrice")]
        public decimal MinutePrice { get; set; }
        /// <summary>
        /// The JSON key ExtraHourPrice fills HourPrice, and ExtraDayPrice fills DayPrice below.
        /// </summary>
        [JsonProperty("ExtraHourPrice")]
        public decimal? HourPrice { get; set; }
        [JsonProperty("ExtraDayPrice")]
        public decimal? DayPrice { get; set; }
        [JsonProperty("KmPrice")]
        public decimal KmPrice { get; set; }
    }
}
