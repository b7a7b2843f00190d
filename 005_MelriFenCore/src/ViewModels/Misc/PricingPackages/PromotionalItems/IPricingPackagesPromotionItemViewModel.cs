/*
 * Promotion item that exposes a currency symbol and a package DTO. Its ClickCommand is typed on
 * this interface, so the command parameter is a promotion item.
 */
using MelriFen.Core.Mvvm;
using MelriFen.Api.Dto;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages.PromotionalItems
{
    public interface IPricingPackagesPromotionItemViewModel
    {
        string CurrencySymbol { get; }
        PricingPackagesPackageDto PricingPackage { get; }
        AsyncCommand<IPricingPackagesPromotionItemViewModel> ClickCommand { get; }
    }
}
