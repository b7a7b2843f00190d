using System;
using MelriFen.Api.DTO.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Ride to riding item for listing.
    /// </summary>
    public class CarpoolListingItemDto
    {
        /// <summary>
        /// Ride id.
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Address from.
        /// </summary>
        [JsonProperty("AddressFrom")]
        public string AddressFrom { get; set; }

        /// <summary>
        /// Address to.
        /// </summary>
        [JsonProperty("AddressTo")]
        public string AddressTo { get; set; }

        /// <summary>
        /// When does driver leave.
        /// </summary>
        [JsonProperty("DepartureAtDateTime")]
        public DateTime DepartureAtDateTime { get; set; }

        /// <summary>
        /// Total seats provided for this ride.
        /// </summary>
        [JsonProperty("TotalSeats")]
        public int TotalSeats { get; set; }

        /// <summary>
        /// Remaining seats after subtracting from active requests.
        /// </summary>
        [JsonProperty("RemainingSeats")]
        public int? RemainingSeats { get; set; }

        /// <summary>
        /// Ride price.
        /// </summary>
        [JsonProperty("Price")]
        public decimal Price { get; set; }

        /// <summary>
        /// Current ride/ listing status.
        /// </summary>
        [JsonProperty("Status")]
        public CarpoolStatus Status { get; set; }

        /// <summary>
        /// Driver name.
        /// </summary>
        [JsonProperty("DriverName")]
        public string DriverName { get; set; }

        /// <summary>
        /// Indicates if I am a driver.
        /// </summary>
        [JsonProperty("YouAreDriver")]
        public bool IsDriver { get; set; }

        /// <summary>
        /// Vehicle type.
        /// </summary>
        [JsonProperty("VehicleType")]
        public CarpoolVehicleTypeEnum VehicleType { get; set; }

        /// <summary>
        /// Vehicle description.
        /// </summary>
        [JsonProperty("VehicleDescription")]
        public string VehicleDescription { get; set; }
    }
}
