/*
 * Holds one carpool listing's full details as read from the server: route, departure time, seats,
 * price, driver and vehicle, current status and the requests made on it. Each property carries
 * both a Newtonsoft.Json and a System.Text.Json name, so either serializer reads the same
 * PascalCase keys, and a key renamed in one attribute must be renamed in the other.
 */
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    public class CarpoolDetailsDto
    {
        /// <summary>
        /// Null when the key is missing or null, where a plain int would read a missing key as 0.
        /// </summary>
        [JsonProperty("ChatToDriverId")]
        [JsonPropertyName("ChatToDriverId")]
        public int? ChatToDriverId { get; set; }

        [JsonProperty("AddressFrom")]
        [JsonPropertyName("AddressFrom")]
        public string AddressFrom { get; set; }

        [JsonProperty("AddressTo")]
        [JsonPropertyName("AddressTo")]
        public string AddressTo { get; set; }

        /// <summary>
        /// Not nullable, so a missing key leaves DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("DepartureDateTime")]
        [JsonPropertyName("DepartureDateTime")]
        public DateTime DepartureDateTime { get; set; }

        [JsonProperty("TotalSeats")]
        [JsonPropertyName("TotalSeats")]
        public int TotalSeats { get; set; }

        /// <summary>
        /// Nullable, unlike TotalSeats, so the service may leave it out.
        /// Null when the server gives no remaining count.
        /// </summary>
        [JsonProperty("RemainingSeats")]
        [JsonPropertyName("RemainingSeats")]
        public int? RemainingSeats { get; set; }

        /// <summary>
        /// Non-null decimal, so a missing key gives 0, indistinguishable from a zero price.
        /// </summary>
        [JsonProperty("Price")]
        [JsonPropertyName("Price")]
        public decimal Price { get; set; }

        [JsonProperty("DriverName")]
        [JsonPropertyName("DriverName")]
        public string DriverName { get; set; }

        [JsonProperty("IsDriver")]
        [JsonPropertyName("IsDriver")]
        public bool IsDriver { get; set; }

        [JsonProperty("VehicleType")]
        [JsonPropertyName("VehicleType")]
        public CarpoolVehicleTypeEnum VehicleType { get; set; }

        [JsonProperty("VehicleDescription")]
        [JsonPropertyName("VehicleDescription")]
        public string VehicleDescription { get; set; }

        [JsonProperty("Comment")]
        [JsonPropertyName("Comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The JSON name is CurrentStatus; null when there is no status.
        /// The property name differs from the JSON key CurrentStatus.
        /// </summary>
        [JsonProperty("CurrentStatus")]
        [JsonPropertyName("CurrentStatus")]
        public CarpoolRequestStatus? CarpoolStatus { get; set; }

        /// <summary>
        /// Null, not empty, when the key is absent, so check before iterating.
        /// </summary>
        [JsonProperty("Requests")]
        [JsonPropertyName("Requests")]
        public List<CarpoolRequestDto> Requests { get; set; }
    }
}
