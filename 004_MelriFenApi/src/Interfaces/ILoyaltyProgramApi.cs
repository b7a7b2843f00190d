using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface ILoyaltyProgramApi
    {
        /// <summary>
        /// Gets the full information for loyalty program.
        /// </summary>
        /// <returns>actual process</returns>
        Task<ApiResponse<LoyaltyProgramFullInformationDto>> GetFullInfo();

        /// <summary>
        /// Updates the loyalty gift usage.
        /// </summary>
        /// <param name="loyaltyProgramGiftUsage">Loyalty program gift usage.</param>
        /// <returns>actual process</returns>
        Task<ApiResponse> UpdateLoyaltyGiftUsage(LoyaltyProgramGiftUsageDto loyaltyProgramGiftUsage);
    }
}
