/*
 * Builds a service-filter row from either a service or a relocation package, fixing all display
 * values in the constructor; only IsChecked changes later and notifies. Both constructors format
 * the price per minute with the current country's currency symbol taken from the Mvx container.
 * They use an empty symbol when the provider, the manager or the symbol is null.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Country;
using MvvmCross;
using FilterServiceTypes = MelriFen.Api.Dto.Enum.FilterServiceTypes;
using ServiceType = MelriFen.Api.Dto.Enum.ServiceType;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class ServiceFilterItemViewModel : MvxNotifyPropertyChanged
{
    private bool _isChecked;

    public ServiceFilterItemViewModel(ServiceDto serviceDto)
    {
        Id = serviceDto.Id;
        FilterServiceType = GetMappedServiceType(serviceDto.ServiceType);
        ServiceName = serviceDto.Name;
        IconUri = serviceDto.IconUri;
        ServiceCategory = serviceDto.ServiceCategory;
        IsNew = serviceDto.IsNew;

        // Uses the price text that the service already provides, without reformatting it.
        PricePerMinute = string.Format(
            LanguageExtensions.GetTranslated("AssetFilterViewModel.ServicePrice"),
            serviceDto.FormattedPricePerMinute,
            Mvx.IoCProvider?.Resolve<ICountryManager>()?.CurrentCountryConfig.CurrencySymbol ?? string.Empty);
    }

    /// <summary>
    /// Used for relocation packages; the caller supplies the filter type as a raw flag.
    /// </summary>
    public ServiceFilterItemViewModel(RelocationPackageDto relocationPackage, int serviceTypeFlag)
    {
        Id = relocationPackage.Id;

        // If it was created out of service type, set right service type
        FilterServiceType = serviceTypeFlag == 0 ? FilterServiceTypes.CarSharing : (FilterServiceTypes)serviceTypeFlag;
        // Built from the start and finish cities; a missing zone or city leaves that side empty,
        // giving " - Town".
        ServiceName = $"{relocationPackage.StartZone?.City} - {relocationPackage.FinishZone?.City}";
        IconUri = relocationPackage.IconUri ?? string.Empty;
        ServiceCategory = Api.Dto.Enum.ServiceCategory.Relocation;
        IsNew = false;
        // Uses the package's extra-minute price with two decimal places, or zero formatted the
        // same way when the pricing is missing.
        PricePerMinute = string.Format(
            LanguageExtensions.GetTranslated("AssetFilterViewModel.ServicePrice"),
            relocationPackage.PricingPackage?.ExtraMinutePrice?.ToString("F2") ?? 0.ToString("F2"),
            Mvx.IoCProvider?.Resolve<ICountryManager>()?.CurrentCountryConfig.CurrencySymbol ?? string.Empty);
    }

    public int Id { get; private set; }

    public string ServiceName { get; private set; }

    public string IconUri { get; private set; }

    public bool IsNew { get; private set; }

    public string PricePerMinute { get; }

    public bool IsChecked
    {
        get => _isChecked;
        set => SetProperty(ref _isChecked, value);
    }

    public FilterServiceTypes FilterServiceType { get; }

    public Api.Dto.Enum.ServiceCategory ServiceCategory { get; }

    /// <summary>
    /// Any service type not listed here falls back to CarSharing.
    /// </summary>
    private static FilterServiceTypes GetMappedServiceType(ServiceType serviceType)
    {
        return serviceType switch
        {
            ServiceType.CarSharing => FilterServiceTypes.CarSharing,
            ServiceType.Ridesharing => FilterServiceTypes.Ridesharing,
            ServiceType.ElectricCarSharing => FilterServiceTypes.ElectricCarSharing,
            ServiceType.ElectricCarSharingNoCharging => FilterServiceTypes.ElectricCarSharingNoCharging,
            _ => FilterServiceTypes.CarSharing,
        };
    }
}
