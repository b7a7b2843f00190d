using System;
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Ride to riding item for listing.
    /// Summary row of a listing in the active or past list.
    /// </summary>
    public class CarpoolListingItemDto
    {
        /// <summary>
        /// Ride id.
        /// </summary>
        [JsonProperty("Id")]
        [JsonPropertyName("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Address from.
        /// </summary>
        [JsonProperty("AddressFrom")]
        [JsonPropertyName("AddressFrom")]
        public string AddressFrom { get; set; }

        /// <summary>
        /// Address to.
        /// </summary>
        [JsonProperty("AddressTo")]
        [JsonPropertyName("AddressTo")]
        public string AddressTo { get; set; }

        /// <summary>
        /// When does driver leave.
        /// </summary>
        [JsonProperty("DepartureAtDateTime")]
        [JsonPropertyName("DepartureAtDateTime")]
        public DateTime DepartureAtDateTime { get; set; }

        /// <summary>
        /// Total seats provided for this ride.
        /// </summary>
        [JsonProperty("TotalSeats")]
        [JsonPropertyName("TotalSeats")]
        public int TotalSeats { get; set; }

        /// <summary>
        /// Remaining seats after subtracting from active requests.
        /// </summary>
        [JsonProperty("RemainingSeats")]
        [JsonPropertyName("RemainingSeats")]
        public int? RemainingSeats { get; set; }

        /// <summary>
        /// Ride price.
        /// </summary>
        [JsonProperty("Price")]
        [JsonPropertyName("Price")]
        public decimal Price { get; set; }

        /// <summary>
        /// Current ride/ listing status.
        /// Uses CarpoolStatus, a different enum from the CarpoolRequestStatus used in details.
        /// </summary>
        [JsonProperty("Status")]
        [JsonPropertyName("Status")]
        public CarpoolStatus Status { get; set; }

        /// <summary>
        /// Driver name.
        /// </summary>
        [JsonProperty("DriverName")]
        [JsonPropertyName("DriverName")]
        public string DriverName { get; set; }

        /// <summary>
        /// Indicates if I am a driver.
        /// The JSON key is YouAreDriver while the property is IsDriver; CarpoolDetailsDto uses the
        /// key IsDriver instead.
        /// </summary>
        [JsonProperty("YouAreDriver")]
        [JsonPropertyName("YouAreDriver")]
        public bool IsDriver { get; set; }

        /// <summary>
        /// Vehicle type.
        /// </summary>
        [JsonProperty("VehicleType")]
        [JsonPropertyName("VehicleType")]
        public CarpoolVehicleTypeEnum VehicleType { get; set; }

        /// <summary>
        /// Vehicle description.
        /// </summary>
        [JsonProperty("VehicleDescription")]
        [JsonPropertyName("VehicleDescription")]
        public string VehicleDescription { get; set; }
    }
}
