/*
 * Exposes two car queries on fixed relative backend routes, each handing its route and expected
 * DTO list type to the base class's generic GetDataBaseApi helper.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Factories;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Api;

namespace MelriFen.Api.Api
{
    public class CarApi : BaseApi, ICarApi
    {
        public CarApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
        }

        private const string GetAvailableCars = "api/CarsLive/GetAvailableCars";
        private const string GetCarsDetails = "api/CarsLive/GetCarsDetails";

        public async Task<ApiResponse<List<AssetLiveDataDto>>> GetCarsLiveData()
        {
            return await base.GetDataBaseApi<List<AssetLiveDataDto>>(GetAvailableCars);
        }

        /// <summary>
        /// Asks for caching of the static details for 24 * Constants.MinutesInHour minutes,
        /// invalidation by ETag and serving from cache on first load; the live-data query carries
        /// no such attribute.
        /// </summary>
        [HttpCache(InvalidateWithETag = true, ExpireInMinutes = 24 * Constants.MinutesInHour, FirstLoadFromCache = true)]
        public async Task<ApiResponse<List<AssetStaticDataDto>>> GetCarsStaticData()
        {
            return await base.GetDataBaseApi<List<AssetStaticDataDto>>(GetCarsDetails);
        }
    }
}
