/*
 * Describes one trip history entry read from JSON with snake_case keys.
 */
using System;

namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class TripHistoryItemDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("make")]
        public string Make { get; set; }
        [JsonProperty("model")]
        public string Model { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the offset given in the JSON start time.
        /// </summary>
        [JsonProperty("trip_start_datetime")]
        public DateTimeOffset StartDateTime { get; set; }
        [JsonProperty("total_price_vat")]
        public double TotalPriceVat { get; set; }
        [JsonProperty("is_paid")]
        public bool IsPaid { get; set; }
        /// <summary>
        /// JsonIgnore keeps FullName out of JSON both ways, so only code sets it.
        /// </summary>
        [JsonIgnore]
        public string FullName { get; set; }
    }
}
