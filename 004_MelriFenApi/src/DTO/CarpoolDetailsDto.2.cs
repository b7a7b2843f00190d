using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Details of one listing; Requests and CurrentStatus are seen by driver or passenger depending
    /// on IsDriver.
    /// </summary>
    public class CarpoolDetailsDto
    {
        [JsonPropertyName("ChatToDriverId")]
        public int? ChatToDriverId { get; set; }

        [JsonPropertyName("AddressFrom")]
        public string AddressFrom { get; set; }

        [JsonPropertyName("AddressTo")]
        public string AddressTo { get; set; }

        [JsonPropertyName("DepartureDateTime")]
        public DateTime DepartureDateTime { get; set; }

        [JsonPropertyName("TotalSeats")]
        public int TotalSeats { get; set; }

        /// <summary>
        /// Null when the server gives no remaining count.
        /// </summary>
        [JsonPropertyName("RemainingSeats")]
        public int? RemainingSeats { get; set; }

        [JsonPropertyName("Price")]
        public decimal Price { get; set; }

        [JsonPropertyName("DriverName")]
        public string DriverName { get; set; }

        [JsonPropertyName("IsDriver")]
        public bool IsDriver { get; set; }

        [JsonPropertyName("VehicleType")]
        public CarpoolVehicleTypeEnum VehicleType { get; set; }

        [JsonPropertyName("VehicleDescription")]
        public string VehicleDescription { get; set; }

        [JsonPropertyName("Comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The property name differs from the JSON key CurrentStatus.
        /// </summary>
        [JsonPropertyName("CurrentStatus")]
        public CarpoolRequestStatus? CarpoolStatus { get; set; }


        /// <summary>
        /// No initializer, so this is null, not empty, when the key is absent.
        /// </summary>
        [JsonPropertyName("Requests")]
        public List<CarpoolRequestDto> Requests { get; set; }
    }
}
