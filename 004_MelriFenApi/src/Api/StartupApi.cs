/*
 * Fetches the whole startup bundle as a StartupDto by passing a fixed relative path to the
 * inherited GetDataBaseApi. It then logs through the error handler whether a result arrived, and
 * returns the response unchanged.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Api.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Api
{
    public class StartupApi : BaseApi, IStartupApi
    {
        private const string CUSTOMERS_FULL_PROFILE_URL_PATH = "api/BootUp/FullUserProfile";
        private readonly IApiErrorHandler _apiErrorHandler;

        public StartupApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
            // The same handler goes to the base constructor and is also kept here, so this class
            // can call Trace itself.
            _apiErrorHandler = apiErrorHandler;
        }

        public async Task<ApiResponse<StartupDto>> GetStartupData()
        {
            var response = await GetDataBaseApi<StartupDto>(CUSTOMERS_FULL_PROFILE_URL_PATH, false);

            // Traces only whether a result came back; the profile itself is not written.
            // Relies on response being non-null.
            _apiErrorHandler.Trace("[GetStartupData] result received: " + (response.Result != null));

            return response;
        }
    }
}
