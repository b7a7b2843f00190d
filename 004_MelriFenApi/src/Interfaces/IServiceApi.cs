/*
 * Reads services, the pricing packages or package matrix for a service id, and relocation
 * packages, and prices a custom package.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IServiceApi
    {
        Task<ApiResponse<List<ServiceDto>>> GetServices();
        Task<ApiResponse<PricingPackagesAndDiscountsDto>> GetPricingPackages(int serviceId);
        Task<ApiResponse<PricingPackagesMatrixDto>> GetPricingPackagesMatrix(int serviceId);
        /// <summary>
        /// The custom price depends on distance and minutes, both ints, for the given service.
        /// </summary>
        Task<ApiResponse<CustomPricingPackageDto>> GetPriceOfCustomPackage(int serviceId, int distance, int minutes);

        Task<ApiResponse<List<RelocationPackageDto>>> GetAllRelocations();
    }
}
