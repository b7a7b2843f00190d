/*
 * Discount entry whose JSON keys are mostly snake_case; Value has no explicit name, so its key
 * stays "Value".
 */
using System;
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class UserDiscountDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Not nullable, so a missing valid_to leaves DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("valid_to")]
        public DateTime ValidTo { get; set; }

        [JsonProperty]
        public decimal? Value { get; set; }

        [JsonProperty("free_km")]
        public int? FreeKm { get; set; }

        [JsonProperty("free_minutes")]
        public int? FreeMinutes { get; set; }

        [JsonProperty("valid")]
        public bool Valid { get; set; }

        [JsonProperty("coupon_type")]
        public int CouponType { get; set; }

        [JsonProperty("is_voucher")]
        public bool IsVoucher { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads enums from numbers or names by default, so DiscountSource accepts
        /// either form.
        /// </summary>
        [JsonProperty("discount_source")]
        public DiscountSource DiscountSource { get; set; }
    }
}
