/*
 * One past reservation: id, vehicle make and model, trip start with its offset, and the total
 * price with VAT as a double.
 */
using System;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class ReservationHistoriesItemDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("trip_start_datetime")]
        public DateTimeOffset StartDateTime { get; set; }

        [JsonProperty("total_price_vat")]
        public double TotalPriceVat { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of the JSON, so it stays null unless code sets it.
        /// </summary>
        [JsonIgnore]
        public string FullName { get; set; }
    }
}
