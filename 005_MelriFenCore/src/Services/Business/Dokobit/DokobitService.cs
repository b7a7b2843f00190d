/*
 * Passes Dokobit calls straight to the API: starting a Smart-ID or Mobile-ID verification with its
 * parameters, and fetching the verification status. Each method returns the API task as is,
 * without awaiting it.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Dokobit;

public class DokobitService : IDokobitService
{
    private readonly IDokobitApi _dokobitApi;

    public DokobitService(IDokobitApi dokobitApi)
    {
        _dokobitApi = dokobitApi;
    }

    public Task<ApiResponse<DokobitCodeDto>> StartSmartIdVerification(
        SmartIdVerificationParamsModel paramsModel)
    {
        return _dokobitApi.StartSmartIdVerification(paramsModel);
    }

    public Task<ApiResponse<DokobitCodeDto>> StartMobileIdVerification(
        MobileIdVerificationParamsModel paramsModel)
    {
        return _dokobitApi.StartMobileIdVerification(paramsModel);
    }

    public Task<ApiResponse<DokobitStatusDto>> GetVerificationStatus()
    {
        return _dokobitApi.GetVerificationStatus();
    }
}
