using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// A priced drive from one zone to another: its package and the regular price it replaces.
    /// </summary>
    public class RelocationPackageDto
    {
        [JsonProperty("Id")]
        public int Id { get; set; }

        [JsonProperty("IconUri")]
        public string IconUri { get; set; }

        [JsonProperty("StartZone")]
        public RelocationZoneDto StartZone { get; set; }

        [JsonProperty("FinishZone")]
        public RelocationZoneDto FinishZone { get; set; }

        [JsonProperty("PricingPackage")]
        public PricingPackagesPackageDto PricingPackage { get; set; }

        [JsonProperty("DefaultPackagePrice")]
        public double? DefaultPackagePrice { get; set; }
    }

    /// <summary>
    /// Start or finish zone of a relocation package.
    /// </summary>
    public class RelocationZoneDto
    {
        [JsonProperty("City")]
        public string City { get; set; }
    }
}
