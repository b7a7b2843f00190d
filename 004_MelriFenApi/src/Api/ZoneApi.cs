/*
 * Reads parking-zone data from a remote HTTP API: the full zone list, the zone ids tied to one
 * vehicle, and parked-asset data. Each method passes a relative path to the inherited
 * GetDataBaseApi helper and returns its ApiResponse unchanged. The first two methods carry
 * HttpCache attributes that set ETag invalidation and an expiry of 24 times
 * Constants.MinutesInHour minutes. Only the full list names an explicit CacheKey.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Factories;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class ZoneApi : BaseApi, IZoneApi
    {
        #region Constants
        /// <summary>
        /// Zone api constants
        /// </summary>
        private const string ZoneApi_GetAllZones = "api/ParkingZones/Get";
        /// <summary>
        /// GetParkingZoneIdsForVehicle fills {0}, so vehicleId 12 gives
        /// api/ParkingZones/GetVehicleZones/?vehicleId=12.
        /// </summary>
        private const string ZoneApi_GetVehicleZones = "api/ParkingZones/GetVehicleZones/?vehicleId={0}";
        private const string ParkedVehiclesKey = "ParkedAssetsCount";
        #endregion

        #region Constructors

        public ZoneApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {

        }

        #endregion

        #region Interface Implementations

        /// <summary>
        /// Gets list of parking zones
        /// </summary>
        [HttpCache(CacheKey = "ParkingZonesAll", InvalidateWithETag = true, ExpireInMinutes = 24 * Constants.MinutesInHour)]
        public async Task<ApiResponse<IEnumerable<ParkingZoneDto>>> GetParkingZones()
        {
            // True is passed as the second GetDataBaseApi argument, as in the vehicle lookup
            // below; GetParkedAssetsData and the wallet calls leave it out.
            return await GetDataBaseApi<IEnumerable<ParkingZoneDto>>(ZoneApi_GetAllZones, true);
        }

        /// <summary>
        /// Fetch parking zone ids for specific vehicle
        /// </summary>
        [HttpCache(InvalidateWithETag = true, ExpireInMinutes = 24 * Constants.MinutesInHour)]
        public async Task<ApiResponse<List<int>>> GetParkingZoneIdsForVehicle(int vehicleId)
        {
            var results = await GetDataBaseApi<List<int>>(string.Format(ZoneApi_GetVehicleZones, vehicleId),true);
            return results;
        }

        /// <summary>
        /// Unlike the other two methods, this one has no HttpCache attribute and passes
        /// ParkedVehiclesKey directly as the request path.
        /// </summary>
        public async Task<ApiResponse<List<ParkedAssetsDataDto>>> GetParkedAssetsData()
        {
            return await GetDataBaseApi<List<ParkedAssetsDataDto>>(ParkedVehiclesKey);
        }

        #endregion
    }
}
