/*
 * Coupon with an id and optional money, minute or kilometre values, each null when unset.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class UserCouponDto
    {
        [JsonProperty]
        public int Id { get; set; }

        [JsonProperty]
        public decimal? Value { get; set; }

        [JsonProperty]
        public int? FreeMinutes { get; set; }

        [JsonProperty]
        public int? FreeKm { get; set; }

        /// <summary>
        /// Plain integer list; the shown code does not say what the numbers refer to.
        /// </summary>
        [JsonProperty]
        public List<int> Services { get; set; }
    }
}
