using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IDokobitApi
    {
        /// <summary>
        /// Starts a Smart-ID check of the driver; the result holds the control code to show.
        /// </summary>
        Task<ApiResponse<DokobitCodeDto>> StartSmartIdVerification(SmartIdVerificationParamsModel paramsModel);

        /// <summary>
        /// Starts a Mobile-ID check of the driver; the result holds the control code to show.
        /// </summary>
        Task<ApiResponse<DokobitCodeDto>> StartMobileIdVerification(MobileIdVerificationParamsModel paramsModel);

        /// <summary>
        /// Status of the current user's latest check.
        /// </summary>
        Task<ApiResponse<DokobitStatusDto>> GetVerificationStatus();
    }
}
