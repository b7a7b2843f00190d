/*
 * Reads full loyalty program information and updates gift usage; the public modifier on
 * GetFullInfo changes nothing, since interface members are public by default.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.LoyaltyProgram
{
    public interface ILoyaltyProgramService
    {
        public Task<ApiResponse<LoyaltyProgramFullInformationDto>> GetFullInfo();

        Task<ApiResponse> UpdateLoyaltyGiftUsage(LoyaltyProgramGiftUsageDto loyaltyProgramGiftUsage);
    }
}
