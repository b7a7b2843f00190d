/*
 * Trip history list keyed in snake_case. TotalNumber is a separate field, so it need not equal
 * Reservations.Count.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class TripHistoryDto
    {
        [JsonProperty("total_number")]
        public int TotalNumber { get; set; }

        [JsonProperty("reservations")]
        public List<TripHistoryItemDto> Reservations { get; set; }
    }
}
