/*
 * Selects a package by nullable PackageId, with a franchise flag and optional custom parameters
 * nested under CustomPackageParameters.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class SelectPricingPackageDto
    {
        [JsonProperty("PackageId")]
        public int? PackageId { get; set; }

        [JsonProperty("IncludeFranchise")]
        public bool IncludeFranchise { get; set; }

        [JsonProperty("CustomPackageParameters")] public CustomPackageParametersDto CustomPackageParameters { get; set; }
    }
}
