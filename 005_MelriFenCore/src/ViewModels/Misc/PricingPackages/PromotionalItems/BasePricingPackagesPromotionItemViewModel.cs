/*
 * Base for a promotional pricing-package card, holding the package DTO, the currency symbol for
 * its prices and the owner's click command. The command takes an
 * IPricingPackagesPromotionItemViewModel, so the owner receives the tapped card. None of these can
 * be changed from outside once the card is constructed.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages.PromotionalItems
{
    public class BasePricingPackagesPromotionItemViewModel : IPricingPackagesPromotionItemViewModel
    {
        public BasePricingPackagesPromotionItemViewModel(PricingPackagesPackageDto pricingPackage, string currencySymbol,
            AsyncCommand<IPricingPackagesPromotionItemViewModel> clickCommand)
        {
            CurrencySymbol = currencySymbol;
            PricingPackage = pricingPackage;
            ClickCommand = clickCommand;
        }

        public string CurrencySymbol { get; }

        public PricingPackagesPackageDto PricingPackage { get; }

        public AsyncCommand<IPricingPackagesPromotionItemViewModel>
            ClickCommand { get; private set; }
    }
}
