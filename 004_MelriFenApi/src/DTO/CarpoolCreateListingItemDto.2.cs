using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// No JsonPropertyName attributes, so the C# property names are the wire names; renaming a
    /// property changes the request.
    /// </summary>
    public class CarpoolCreateListingItemDto
    {
        public string AddressFrom { get; set; }
        public string AddressTo { get; set; }

        public DateTime DepartureAtDateTime { get; set; }

        public CarpoolVehicleTypeEnum VehicleType { get; set; }

        public int TotalSeats { get; set; }

        /// <summary>
        /// Nullable here while listing and details DTOs use a non-null Price.
        /// </summary>
        public decimal? Price { get; set; }

        public string CarDescription { get; set; }

        public string Comment { get; set; }
    }
}
