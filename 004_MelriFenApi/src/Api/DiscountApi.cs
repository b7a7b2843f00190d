/*
 * Lets the user add a coupon code and page through their available discounts. Each endpoint is
 * built from a constant path and sent through the inherited POST or GET helper.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class DiscountApi : BaseApi, IDiscountApi
    {
        /// <summary>
        /// skip and take fill the query string, so skip 20 and take 10 give ?skip=20&amp;take=10.
        /// </summary>
        private const string _GET_DISCOUNTS_PATH = "api/UserDiscounts/GetAvailableDiscounts?skip={0}&take={1}";
        private const string _ADD_DISCOUNT_PATH = "api/UserDiscounts/AddDiscountCode";

        public DiscountApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
        }

        public Task<ApiResponse> AddCouponCode(string code)
        {
            // The code string is wrapped in an AddDiscountCodeDto as the post body, and this
            // method does not check it for null or empty.
            return PostDataBaseApi<AddDiscountCodeDto>(_ADD_DISCOUNT_PATH, new AddDiscountCodeDto { CouponCode = code }, false);
        }

        public async Task<ApiResponse<UserDiscountsDto>> GetDiscounts(int skip, int take)
        {
            var endpoint = string.Format(_GET_DISCOUNTS_PATH, skip, take);
            ApiResponse<UserDiscountsDto> response = await GetDataBaseApi<UserDiscountsDto>(endpoint, false);

            return response;
        }
    }
}
