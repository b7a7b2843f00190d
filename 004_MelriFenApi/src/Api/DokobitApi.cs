/*
 * Starts the two kinds of identity verification and reads their status through the BaseApi
 * helpers. Each start call posts its parameters model and reads back a DokobitCodeDto, and
 * GetVerificationStatus fetches a DokobitStatusDto without any arguments.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Api.Api
{
    public class DokobitApi : BaseApi, IDokobitApi
    {
        private const string _START_SMART_ID_VERIFICATION = "api/Dokobit/StartSmartIdVerification";
        private const string _START_MOBILE_ID_VERIFICATION = "api/Dokobit/StartMobileIdVerification";
        private const string _GET_VERIFICATION_STATUS = "api/Dokobit/GetVerificationStatus";

        public DokobitApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler) { }

        public Task<ApiResponse<DokobitCodeDto>> StartSmartIdVerification(SmartIdVerificationParamsModel paramsModel)
        {
            return PostDataBaseApi<DokobitCodeDto, SmartIdVerificationParamsModel>(_START_SMART_ID_VERIFICATION, paramsModel);
        }

        public Task<ApiResponse<DokobitCodeDto>> StartMobileIdVerification(MobileIdVerificationParamsModel paramsModel)
        {
            return PostDataBaseApi<DokobitCodeDto, MobileIdVerificationParamsModel>(_START_MOBILE_ID_VERIFICATION, paramsModel);
        }

        /// <summary>
        /// It takes no id, so the request itself does not say which of the two start calls it
        /// refers to.
        /// </summary>
        public Task<ApiResponse<DokobitStatusDto>> GetVerificationStatus()
        {
            return GetDataBaseApi<DokobitStatusDto>(_GET_VERIFICATION_STATUS);
        }
    }
}
