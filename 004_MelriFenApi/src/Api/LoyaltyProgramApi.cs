/*
 * Exposes two loyalty-program endpoints as typed calls, each passing a fixed path to the BaseApi
 * helpers built from the injected client factory and error handler.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class LoyaltyProgramApi : BaseApi, ILoyaltyProgramApi
    {
        const string GetFullInfoUrl = "/api/LoyaltyProgram/GetFullInformation";
        const string UpdateLoyaltyGiftUsageUrl = "/api/LoyaltyProgram/UpdateLoyaltyGiftUsage";

        public LoyaltyProgramApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
        }

        public async Task<ApiResponse<LoyaltyProgramFullInformationDto>> GetFullInfo() =>
             await GetDataBaseApi<LoyaltyProgramFullInformationDto>(GetFullInfoUrl);

        /// <summary>
        /// The usage DTO is passed along as the body, and the untyped ApiResponse carries no
        /// payload type back to the caller.
        /// </summary>
        public async Task<ApiResponse> UpdateLoyaltyGiftUsage(LoyaltyProgramGiftUsageDto loyaltyProgramGiftUsage) =>
             await PostDataBaseApi(UpdateLoyaltyGiftUsageUrl, loyaltyProgramGiftUsage);
    }
}
