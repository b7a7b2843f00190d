/*
 * Newtonsoft.Json models for an asset's price breakdown: fixed decimal rates per time unit and for
 * parking, plus a list of distance-based price bands. A rate missing from the JSON stays 0,
 * because its decimal is not nullable. A band's price and bounds are nullable, so a missing value
 * stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class AssetDetailedPriceDto
    {
        [JsonProperty("first_minute_price")]
        public decimal FirstMinutePrice { get; set; }
        [JsonProperty("next_minute_price")]
        public decimal NextMinutePrice { get; set; }
        [JsonProperty("minute_price")]
        public decimal PricePerMinute { get; set; }
        [JsonProperty("hour_price")]
        public decimal PricePerHour { get; set; }
        [JsonProperty("day_price")]
        public decimal PricePerDay { get; set; }
        [JsonProperty("week_price")]
        public decimal PricePerWeek { get; set; }
        [JsonProperty("month_price")]
        public decimal PricePerMonth { get; set; }
        [JsonProperty("parking_price")]
        public decimal ParkingPrice { get; set; }
        [JsonProperty("distance_prices")]
        public IList<DistancePriceDto> DistancePrices { get; set; }
    }

    public class DistancePriceDto
    {
        [JsonProperty("price")]
        public decimal? Price { get; set; }
        [JsonProperty("interval_from")]
        public int? IntervalFrom { get; set; }
        [JsonProperty("interval_to")]
        public int? IntervalTo { get; set; }
        /// <summary>
        /// This flag is not nullable, so a missing value is read as false.
        /// </summary>
        [JsonProperty("is_applied_everyday_first")]
        public bool IsAppliedEverydayFirst { get; set; }
    };
}
