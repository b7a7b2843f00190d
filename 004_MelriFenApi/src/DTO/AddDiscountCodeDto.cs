/*
 * Holds one coupon code for JSON; with no name given, the JSON key is the property name
 * CouponCode.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class AddDiscountCodeDto
    {
        private string _couponCode;
        [JsonProperty]
        public string CouponCode
        {
            get => this._couponCode;
            set => this._couponCode = value;
        }
    }
}
