/*
 * Exposes the available-services endpoints as typed calls, from the service catalogue to pricing
 * for one service. Each method builds a relative route, filling integer arguments in through
 * string.Format. It then hands the route to the inherited GetDataBaseApi, so request and response
 * handling stay with the base class.
 */
using Newtonsoft.Json;
using MelriFen.Api.Dto;
using MelriFen.Api.Factories;
using MelriFen.Api.Interfaces;
using System.Net.Http;
using System.Net.Http.Headers;
using MelriFen.Api.Models;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;

namespace MelriFen.Api.Api
{
   public class ServiceApi : BaseApi, IServiceApi
   {
      #region api names
      private const string ApiGetMyServices = "api/AvailableServices/Get";
      private const string ApiGetPricingPackagesForService = "api/AvailableServices/GetPricingPackagesForService?serviceId={0}";
      private const string ApiGetPricingPackagesMatrixForService = "api/AvailableServices/GetPricingPackagesMatrixForService?serviceId={0}";
      /// <summary>
      /// The placeholders are positional: serviceId, distance and minutes fill {0}, {1} and {2}, so
      /// (3, 25, 90) gives "...?serviceId=3&amp;km=25&amp;minutes=90".
      /// </summary>
      private const string ApiGetPriceOfCustomPackage = "api/AvailableServices/GetPriceOfCustomPackage?serviceId={0}&km={1}&minutes={2}";


      #endregion
      public ServiceApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
      {
      }

      /// <summary>
      /// Only this call carries HttpCache settings here, a ten-minute expiry with loading from
      /// cache first.
      /// </summary>
      [HttpCache(ExpireInMinutes = 10, FirstLoadFromCache = true)]
      public async Task<ApiResponse<List<ServiceDto>>> GetServices()
      {
         return await GetDataBaseApi<List<ServiceDto>>(ApiGetMyServices);
      }

      public async Task<ApiResponse<PricingPackagesAndDiscountsDto>>
         GetPricingPackages(int serviceId)
      {
         return await GetDataBaseApi<PricingPackagesAndDiscountsDto>
            (string.Format(ApiGetPricingPackagesForService, serviceId));
      }

      public async Task<ApiResponse<PricingPackagesMatrixDto>>
         GetPricingPackagesMatrix(int serviceId)
      {
         return await GetDataBaseApi<PricingPackagesMatrixDto>
            (string.Format(ApiGetPricingPackagesMatrixForService, serviceId));
      }

      public async Task<ApiResponse<CustomPricingPackageDto>>
         GetPriceOfCustomPackage(int serviceId, int distance, int minutes)
      {
         return await GetDataBaseApi<CustomPricingPackageDto>
            (string.Format(ApiGetPriceOfCustomPackage, serviceId, distance, minutes));
      }

        /// <summary>
        /// Not marked async, it passes the base task straight through, and its route is an inline
        /// literal rather than a constant from the region above.
        /// </summary>
        public Task<ApiResponse<List<RelocationPackageDto>>> GetAllRelocations()
      {
         return GetDataBaseApi<List<RelocationPackageDto>>("api/AvailableServices/GetAllRelocations");
      }
    }
}
