/*
 * Packages are found through two integer keys in nested dictionaries; promotion packages are kept
 * apart in a flat list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelriFen.Api.Dto
{
    public class PricingPackagesMatrixDto
    {
        [JsonProperty("Packages")]
        public Dictionary<int, Dictionary<int, PricingPackagesPackageDto>> Packages { get; set; }
        [JsonProperty("PromotionPackages")]
        public List<PricingPackagesPackageDto> PromotionPackages { get; set; }
    }
    
}
