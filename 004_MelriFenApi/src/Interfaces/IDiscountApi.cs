/*
 * Pages through the user's discounts with skip and take, and adds a coupon code.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IDiscountApi
    {
        Task<ApiResponse<UserDiscountsDto>> GetDiscounts(int skip, int take);

        Task<ApiResponse> AddCouponCode(string code);
    }
}
