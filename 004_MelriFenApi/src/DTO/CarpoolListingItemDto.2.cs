using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Summary row of a listing in the active or past list.
    /// </summary>
    public class CarpoolListingItemDto
    {
        [JsonPropertyName("Id")]
        public int Id { get; set; }

        [JsonPropertyName("AddressFrom")]
        public string AddressFrom { get; set; }

        [JsonPropertyName("AddressTo")]
        public string AddressTo { get; set; }

        [JsonPropertyName("DepartureAtDateTime")]
        public DateTime DepartureAtDateTime { get; set; }

        [JsonPropertyName("TotalSeats")]
        public int TotalSeats { get; set; }

        [JsonPropertyName("RemainingSeats")]
        public int? RemainingSeats { get; set; }

        [JsonPropertyName("Price")]
        public decimal Price { get; set; }

        /// <summary>
        /// Uses CarpoolStatus, a different enum from the CarpoolRequestStatus used in details.
        /// </summary>
        [JsonPropertyName("Status")]
        public CarpoolStatus Status { get; set; }

        [JsonPropertyName("DriverName")]
        public string DriverName { get; set; }

        /// <summary>
        /// The JSON key is YouAreDriver while the property is IsDriver; CarpoolDetailsDto uses the
        /// key IsDriver instead.
        /// </summary>
        [JsonPropertyName("YouAreDriver")]
        public bool IsDriver { get; set; }

        [JsonPropertyName("VehicleType")]
        public CarpoolVehicleTypeEnum VehicleType { get; set; }

        [JsonPropertyName("VehicleDescription")]
        public string VehicleDescription { get; set; }

    }
}
