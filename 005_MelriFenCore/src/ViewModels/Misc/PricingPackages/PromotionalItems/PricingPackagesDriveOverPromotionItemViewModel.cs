/*
 * Promotion card subtype that adds nothing to its base; being a distinct type lets code tell this
 * card apart from other promotion cards by its type.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages.PromotionalItems
{
    public class PricingPackagesDriveOverPromotionItemViewModel : BasePricingPackagesPromotionItemViewModel
    {
        public PricingPackagesDriveOverPromotionItemViewModel(PricingPackagesPackageDto pricingPackage,
            string currencySymbol,
            AsyncCommand<IPricingPackagesPromotionItemViewModel> clickCommand) : base(pricingPackage, currencySymbol,
            clickCommand)
        {
        }
    }
}
