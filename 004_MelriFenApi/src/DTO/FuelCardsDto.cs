using MelriFen.Api.DTO.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Fuel card dto.
    /// </summary>
    public class FuelCardsDto
    {
        /// <summary>
        /// Fuel card num code.
        /// </summary>
        [JsonProperty("pin")]
        public string PinCode { get; set; }

        /// <summary>
        /// Gas station name.
        /// </summary>
        [JsonProperty("gas_station_name")]
        public string GasStationName { get; set; }

        /// <summary>
        /// Fuel card type.
        /// </summary>
        [JsonProperty("card_type")]
        public FuelCardType? CardType { get; set; }

        /// <summary>
        /// Fuel type.
        /// </summary>
        [JsonProperty("fuel_type")]
        public VehicleFuelType? FuelType { get; set; }
    }
}
