/*
 * Fetches the full list of additional fees by passing a fixed relative route to GetDataBaseApi,
 * inherited from BaseApi, which builds the ApiResponse wrapper.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class AdditionalFeesApi : BaseApi, IAdditionalFeesApi
    {
        private const string GetAllRoute = "api/AdditionalFees/GetAll";

        /// <summary>
        /// Both dependencies go straight to BaseApi. This class keeps no state of its own.
        /// </summary>
        public AdditionalFeesApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
        }

        public async Task<ApiResponse<List<AdditionalFeesDto>>> GetAdditionalFees()
        {
            return await GetDataBaseApi<List<AdditionalFeesDto>>(GetAllRoute, false);
        }

    }
}
