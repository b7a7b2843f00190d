using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Fuel card dto.
    /// </summary>
    public class FuelCardsDto
    {
        /// <summary>
        /// Fuel card num code.
        /// The PIN is sent under key pin and held as a plain string.
        /// </summary>
        [JsonProperty("pin")]
        [JsonPropertyName("pin")]
        public string PinCode { get; set; }

        /// <summary>
        /// Gas station name.
        /// </summary>
        [JsonProperty("gas_station_name")]
        [JsonPropertyName("gas_station_name")]
        public string GasStationName { get; set; }

        /// <summary>
        /// Fuel card type.
        /// </summary>
        [JsonProperty("card_type")]
        [JsonPropertyName("card_type")]
        public FuelCardType? CardType { get; set; }

        /// <summary>
        /// Fuel type.
        /// </summary>
        [JsonProperty("fuel_type")]
        [JsonPropertyName("fuel_type")]
        public VehicleFuelType? FuelType { get; set; }
    }
}
