/*
 * Parameters for starting a reservation, built either empty or from an asset id, a package, a
 * franchise choice and custom package settings.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Models
{
    public class StartReservationParams
    {
        /// <summary>
        /// Leaves every property at its default, for example AssetId 0 and PackageId null, for
        /// callers that assign properties afterwards.
        /// </summary>
        public StartReservationParams()
        {
        }

        /// <summary>
        /// Leaves IsSubscription, SubscriptionModel, PackageName and StartingPrice at their
        /// defaults.
        /// </summary>
        public StartReservationParams(int assetId, int? packageId, bool isFranchiseSelected, CustomPackageParametersDto customPackageParametersDto)
        {
            AssetId = assetId;
            PackageId = packageId;
            IsFranchiseSelected = isFranchiseSelected;
            CustomPackageParametersDto = customPackageParametersDto;
        }

        public int AssetId { get; set; }
        public int? PackageId { get; set; }
        public bool IsFranchiseSelected { get; set; }
        public bool IsSubscription { get; set; }
        public SubscriptionModel SubscriptionModel { get; set; }
        public string PackageName { get; set; }
        public string StartingPrice { get; set; }
        public CustomPackageParametersDto CustomPackageParametersDto { get; set; }
    }
}
