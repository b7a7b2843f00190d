/*
 * Starts one of two verifications from its own parameter model, each returning a code DTO, then
 * reads status without arguments, so the caller never names the pending verification.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Dokobit
{
    public interface IDokobitService
    {
        Task<ApiResponse<DokobitCodeDto>> StartSmartIdVerification(SmartIdVerificationParamsModel paramsModel);

        Task<ApiResponse<DokobitCodeDto>> StartMobileIdVerification(MobileIdVerificationParamsModel paramsModel);

        Task<ApiResponse<DokobitStatusDto>> GetVerificationStatus();
    }
}
