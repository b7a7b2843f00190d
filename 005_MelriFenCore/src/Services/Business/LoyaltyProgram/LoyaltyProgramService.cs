/*
 * Forwards loyalty-program calls to the API: reading the full program information and sending a
 * gift-usage update. Each call awaits the API response and returns it without changes.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.LoyaltyProgram;

public class LoyaltyProgramService : ILoyaltyProgramService
{
    private readonly ILoyaltyProgramApi _loyaltyProgramApi;

    public LoyaltyProgramService(ILoyaltyProgramApi loyaltyProgramApi)
    {
        _loyaltyProgramApi = loyaltyProgramApi;
    }

    public async Task<ApiResponse<LoyaltyProgramFullInformationDto>> GetFullInfo()
    {
        return await _loyaltyProgramApi.GetFullInfo();
    }

    public async Task<ApiResponse> UpdateLoyaltyGiftUsage(LoyaltyProgramGiftUsageDto loyaltyProgramGiftUsage)
    {
        return await _loyaltyProgramApi.UpdateLoyaltyGiftUsage(loyaltyProgramGiftUsage);
    }
}
