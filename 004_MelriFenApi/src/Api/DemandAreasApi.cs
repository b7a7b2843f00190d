/*
 * Fetches two lists from the server, demand areas and supply areas, through the inherited GET
 * helper. Both are read into the same DemandAreaDto list type.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class DemandAreasApi : BaseApi, IDemandAreasApi
    {
        private const string _GET_ALL_DEMAND_PATH = "api/AppDemandAreas/GetAllDemandAreas";
        private const string _GET_ALL_SUPPLY_PATH = "api/AppDemandAreas/GetAllSupplyAreas";

        public DemandAreasApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
        }

        public async Task<ApiResponse<IList<DemandAreaDto>>> GetDemandAreas()
        {
            var response = await GetDataBaseApi<IList<DemandAreaDto>>(_GET_ALL_DEMAND_PATH, false);
            return response;
        }
        public async Task<ApiResponse<IList<DemandAreaDto>>> GetSupplyAreas()
        {
            // Supply areas reuse the DemandAreaDto shape, so only the path differs from
            // GetDemandAreas.
            var response = await GetDataBaseApi<IList<DemandAreaDto>>(_GET_ALL_SUPPLY_PATH, false);
            return response;
        }
    }
}
