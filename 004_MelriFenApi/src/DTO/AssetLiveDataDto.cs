/*
 * Holds an asset's changing state as deserialized from the API: position, fuel level, address and
 * discounts. It also holds two values that are not read from JSON and are filled in by the
 * program. ApplyAssetData copies another instance's values into this one. IsNotEmpty decides
 * whether an instance holds usable data.
 */
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Interfaces;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class AssetLiveDataDto : IAssetData<AssetLiveDataDto>
    {
        #region from API
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("long")]
        public double Longitude { get; set; }

        [JsonProperty("service_id")]
        public int ServiceId { get; set; }

        [JsonProperty("fuel_level")]
        public decimal FuelLevel { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("carpool")]
        public CarpoolDto Carpool { get; set; } = null;

        [JsonProperty("idle_car_discount")]
        public decimal? IdleCarDiscount { get; set; }

        [JsonProperty("low_fuel_discount")]
        public decimal? LowFuelDiscount { get; set; }

        [JsonProperty("parking_zone_discount")]
        public decimal? ParkingZoneDiscount { get; set; }

        #endregion

        /// <summary>
        /// JsonIgnore keeps these out of JSON in both directions, so they stay at their defaults
        /// after deserialization until code sets them.
        /// </summary>
        [JsonIgnore]
        public decimal PricePerMinute { get; set; }

        [JsonIgnore]
        public ServiceType ServiceType { get; set; }

        /// <summary>
        /// Copies every field except Id, so the instance keeps its identity. It always returns
        /// true, and a null argument throws NullReferenceException on the first access.
        /// </summary>
        public bool ApplyAssetData(AssetLiveDataDto data)
        {
            ServiceId = data.ServiceId;
            FuelLevel = data.FuelLevel;
            Address = data.Address;
            Latitude = data.Latitude;
            Longitude = data.Longitude;
            IdleCarDiscount = data.IdleCarDiscount;
            PricePerMinute = data.PricePerMinute;
            ServiceType = data.ServiceType;
            Carpool = data.Carpool;
            LowFuelDiscount = data.LowFuelDiscount;
            ParkingZoneDiscount = data.ParkingZoneDiscount;
            return true;
        }

        public virtual bool IsNotEmpty()
        {
            // An instance counts as empty when Id is 0 or when either coordinate fails
            // CoordinateIsNotEmpty.
            return Id != 0 && Latitude.CoordinateIsNotEmpty() && Longitude.CoordinateIsNotEmpty();
        }
    }
}
