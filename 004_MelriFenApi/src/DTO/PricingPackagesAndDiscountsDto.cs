/*
 * Bundles the package list with the user's coupons and a gift sum; GiftSum is decimal, like
 * PricingPackageDto.PurchasePrice.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelriFen.Api.Dto
{
    public class PricingPackagesAndDiscountsDto
    {
        [JsonProperty("Packages")]
        public List<PricingPackageDto> Packages { get; set; }
        [JsonProperty("Coupons")]
        public List<Dto.UserCouponDto> Coupons { get; set; }
        [JsonProperty("GiftSum")]
        public decimal GiftSum { get; set; }
    }
}
