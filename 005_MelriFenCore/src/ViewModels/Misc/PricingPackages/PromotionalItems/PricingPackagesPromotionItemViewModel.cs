/*
 * Promotion card subtype with no members of its own; its distinct type lets code tell it apart
 * from the other promotion card types.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages.PromotionalItems
{
    public class PricingPackagesPromotionItemViewModel : BasePricingPackagesPromotionItemViewModel
    {
        public PricingPackagesPromotionItemViewModel(PricingPackagesPackageDto pricingPackage, string currencySymbol,
            AsyncCommand<IPricingPackagesPromotionItemViewModel> clickCommand) : base(pricingPackage, currencySymbol,
            clickCommand)
        {
        }
    }
}
