/*
 * Extends the live asset data with fixed details of the asset: make, model, plate, fuel figures,
 * images and features. Because it also implements IAssetData for its own type, it has two
 * ApplyAssetData overloads. The inherited one copies live fields, this one copies static fields,
 * and neither calls the other. IsNotEmpty is overridden to test only make, model and plate, which
 * replaces the Id and coordinate test.
 */
using MelriFen.Api.Interfaces;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class AssetStaticDataDto : AssetLiveDataDto, IAssetData<AssetStaticDataDto>
    {
        public AssetStaticDataDto()
        {
            // Features starts non-null so ApplyAssetData can write into it field by field.
            // Deserialization may still replace it with null when the JSON carries a null.
            Features = new CarFeaturesDto();
        }

        #region from API
        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("license_plate")]
        public string LicensePlate { get; set; }

        [JsonProperty("fuel_capacity")]
        public int? FuelCapacity { get; set; }

        [JsonProperty("avg_fuel_consumption")]
        public decimal AverageFuelConsumption { get; set; }

        [JsonProperty("is_automatic")]
        public bool Automatic { get; set; }

        [JsonProperty("image_uri")]
        public string ImageUri { get; set; }

        [JsonProperty("image_2d_uri")]
        public string Image2dUri { get; set; }

        [JsonProperty("features")]
        public CarFeaturesDto Features { get; set; }
        #endregion

        /// <summary>
        /// Returns false only for null data. Otherwise it copies the static fields plus
        /// RelocationId and leaves Id and every live field untouched.
        /// </summary>
        public virtual bool ApplyAssetData(AssetStaticDataDto data)
        {
            if (data == null)
                return false;

            Make = data.Make;
            Model = data.Model;
            LicensePlate = data.LicensePlate;
            FuelCapacity = data.FuelCapacity;
            AverageFuelConsumption = data.AverageFuelConsumption;
            Automatic = data.Automatic;
            ImageUri = data.ImageUri;
            Image2dUri = data.Image2dUri;
            RelocationId = data.RelocationId;

            // Feature flags are copied into the existing Features object rather than sharing the
            // source's object. When the source has no features, the current flags stay as they
            // are.
            if(data.Features != null)
            {
                Features.AirConditioning = data.Features.AirConditioning;
                Features.USB = data.Features.USB;
                Features.Bluetooth = data.Features.Bluetooth;
                Features.Navigation = data.Features.Navigation;
                Features.ChildSeat = data.Features.ChildSeat;
            }

            return true;
        }

        public override bool IsNotEmpty()
        {
            // Because this override replaces the base check, an instance with make, model and
            // plate but Id 0 and no coordinates still counts as not empty.
            return !string.IsNullOrEmpty(Make) && !string.IsNullOrEmpty(Model) && !string.IsNullOrEmpty(LicensePlate);
        }

        /// <summary>
        /// Bound to the key "RelocationId". It is copied by the static ApplyAssetData overload, not
        /// by the live one.
        /// </summary>
        [JsonProperty("RelocationId")] public int? RelocationId { get; set; }
    }
}
