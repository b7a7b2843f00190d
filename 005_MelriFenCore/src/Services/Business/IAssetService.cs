/*
 * Exposes cached assets, services and relocation packages alongside API calls for services, fees
 * and per-service pricing. Assets and services are dictionaries keyed by int, so each key maps to
 * exactly one entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.ViewModels.ItemViewModels;
using Microsoft.Maui.Devices.Sensors;

namespace MelriFen.Core.Services.Business
{
    public interface IAssetService
    {
        Dictionary<int, AssetItemViewModel> Assets { get; }

        Dictionary<int, ServiceDto> Services { get; }

        List<RelocationPackageDto> RelocationPackages { get; }

        void Initialize();

        /// <summary>
        /// Returns a bare list, unlike the pricing calls, so a failure cannot be reported through
        /// an ApiResponse.
        /// </summary>
        Task<List<ServiceDto>> GetServices();

        Task<ApiResponse<List<AdditionalFeesDto>>> GetAdditionalFees();

        Task<ApiResponse<PricingPackagesAndDiscountsDto>> GetPricingPackages(int serviceId);

        Task<ApiResponse<PricingPackagesMatrixDto>> GetPricingPackagesMatrix(int serviceId);

        /// <summary>
        /// Distance and minutes are whole ints.
        /// </summary>
        Task<ApiResponse<CustomPricingPackageDto>> GetPriceOfCustomPackage(int serviceId, int distance, int minutes);

        void OnAppResume();
    }
}
