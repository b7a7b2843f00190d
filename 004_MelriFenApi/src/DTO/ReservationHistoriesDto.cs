/*
 * Pairs a reported total count with a list of reservation history items, read independently from
 * JSON.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class ReservationHistoriesDto
    {
        [JsonProperty("total_number")]
        public int TotalNumber { get; set; }

        [JsonProperty("reservations")]
        public List<ReservationHistoriesItemDto> Reservations { get; set; }
    }
}
