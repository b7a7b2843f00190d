using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    public class FuelCardsDto
    {
        /// <summary>
        /// The PIN is sent under key pin and held as a plain string.
        /// </summary>
        [JsonPropertyName("pin")]
        public string PinCode { get; set; }

        [JsonPropertyName("gas_station_name")]
        public string GasStationName { get; set; }

        [JsonPropertyName("card_type")]
        public FuelCardType? CardType { get; set; }

        [JsonPropertyName("fuel_type")]
        public VehicleFuelType? FuelType { get; set; }
    }
}
