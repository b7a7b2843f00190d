/*
 * Builds the display strings for one pricing package's information section: the included distance
 * and duration, the per-unit extra prices, fixed fees and a short list of explanatory notes. A
 * parent calls UpdateData with a loaded package. That method stores the package, fills the plain
 * settable properties and derives the fee ranges from the app-wide settings. It then raises
 * property changes so a bound view refreshes. Three commands show translated info popovers, and a
 * fourth navigates to the fines and damages screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.Misc.FinesAndDamages;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages
{
    /// <summary>
    /// One line in the extra-information list. In every list that GetExtraInformationList builds,
    /// IsLast is set only on the final entry.
    /// </summary>
    public class PricingPackageExtraInformationItemViewModel
    {
        public string Description { get; set; }
        public string BoldValue { get; set; }
        public bool IsLast { get; set; }

    }
    public class PricingPackageInformationViewModel : BaseViewModel
    {
        private readonly ICountryManager _countryManager;
        private readonly IPopoverService _popoverService;
        private PricingPackageItemViewModel _package;
        /// <summary>
        /// Built once when the view model is created, from the translated Extra label plus a
        /// trailing space. It is prefixed to the unit labels for non-default tariffs.
        /// </summary>
        private readonly string _timeExtraPrefix = $"{"PricingPackageInformationViewModel.Extra".GetTranslated()} ";

        public PricingPackageInformationViewModel(ICountryManager countryManager, IPopoverService popoverService)
        {
            _countryManager = countryManager;
            _popoverService = popoverService;

            ShowParkingFeePopoverCommand = new MvxCommand(ShowParkingFeePopoverCommandBehavior);
            ShowOopsyFeePopoverCommand = new MvxCommand(ShowOopsyFeePopoverCommandBehavior);
            ShowCrossCountryFeePopoverCommand = new MvxCommand(ShowCrossCountryFeePopoverCommandBehavior);
            OpenFinesAndDamagesViewCommand = new MvxAsyncCommand(OpenFinesAndDamagesViewCommandBehavior);

            ExtraInformationList = new List<PricingPackageExtraInformationItemViewModel>();
        }

        public IMvxCommand ShowOopsyFeePopoverCommand { get;  }
        public IMvxCommand ShowCrossCountryFeePopoverCommand { get; }
        public IMvxCommand ShowParkingFeePopoverCommand { get; }
        public MvxAsyncCommand OpenFinesAndDamagesViewCommand { get; set; }

        /// <summary>
        /// Replaced as a whole by UpdateData rather than changed in place, so the view learns of
        /// new items only through the property change raised for it.
        /// </summary>
        public List<PricingPackageExtraInformationItemViewModel> ExtraInformationList { get; set; }

        /// <summary>
        /// These settable properties raise no change notification of their own; the raises at the
        /// end of UpdateData refresh them.
        /// </summary>
        public bool IsIncludedVisible { get; set; }
        public string BeeChillValue { get; set; }

        public string DurationMinutesText { get; set; }
        public string DurationHoursText { get; set; }
        public string DurationDayText { get; set; }
        public string DistanceText { get; set; }
        /// <summary>
        /// DistanceTitle and DurationTitle read the package stored by UpdateData, so they must not
        /// be read before it runs. Default tariffs show a rates label instead of the included
        /// amounts.
        /// </summary>
        public string DistanceTitle
        {
            get
            {
                if (!_package.IsDefaultTariff)
                {
                    return string.Format("PricingPackageViewModel.DistanceFormattingKm".GetTranslated(), _package.FullDto.IncludedKm);
                }

                return "PricingPackageInformationViewModel.DistanceRates".GetTranslated();
            }
        }

        public string DurationTitle
        {
            get
            {
                if (!_package.IsDefaultTariff)
                {
                    // IncludedMinutes is turned into a TimeSpan and formatted by the
                    // MakeShortReadableFormat extension.
                    return TimeSpan.FromMinutes(_package.FullDto.IncludedMinutes).MakeShortReadableFormat();
                }

                return "PricingPackageInformationViewModel.DurationRates".GetTranslated();
            }
        }

        public string DurationMinutesValue { get; set; }
        public string DurationHoursValue { get; set; }
        public string DurationDayValue { get; set; }
        public string DistanceValue { get; set; }

        public string TripStartFinishFeeValue { get; set; }
        public string CrossCountryValue { get; set; }
        public PricingBreakdownLocation BreakdownLocation { get; set; }

        /// <summary>
        /// Expects a package with a non-null FullDto, which every price below dereferences.
        /// </summary>
        public void UpdateData(PricingPackageItemViewModel package)
        {
            _package = package;
            IsIncludedVisible = !package.IsDefaultTariff;

            // Each price uses two decimals followed by the current country currency symbol, so an
            // extra minute price of 0.3 becomes "0.30" and then the symbol.
            BeeChillValue = $"{package.FullDto.OopsyFee:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";

            DurationMinutesValue = $"{package.FullDto.ExtraMinutePrice:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
            DurationHoursValue = $"{package.FullDto.ExtraHourPrice:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
            DurationDayValue = $"{package.FullDto.ExtraDayPrice:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
            DistanceValue = $"{package.FullDto.ExtraKmPrice:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";

            // BreakdownLocation must be set before GetExtraInformationList runs, because that
            // method branches on it.
            BreakdownLocation = package.BreakdownLocation;

            // The parking and country change fee ranges come from the global app settings, not
            // from the package.
            TripStartFinishFeeValue = GetMinMaxFormattedString(AppSettingsViewModel.Instance.ParkingFeeMin, AppSettingsViewModel.Instance.ParkingFeeMax);
            CrossCountryValue = GetMinMaxFormattedString(AppSettingsViewModel.Instance.CountryChangeFeeMin, AppSettingsViewModel.Instance.CountryChangeFeeMax);
            ExtraInformationList = GetExtraInformationList();

            // Non-default tariffs label the extra prices with the prefix and a lowercased unit
            // name, such as the Extra label, a space and the lowercased minute word. The default
            // tariff shows the unit names unchanged.
            if (!package.IsDefaultTariff)
            {
                DurationMinutesText = _timeExtraPrefix + "PricingPackageInformationViewModel.Minute".GetTranslated().ToLower();
                DurationHoursText = _timeExtraPrefix + "PricingPackageInformationViewModel.Hour".GetTranslated().ToLower();
                DurationDayText = _timeExtraPrefix + "PricingPackageInformationViewModel.Day".GetTranslated().ToLower();
                DistanceText = _timeExtraPrefix +  "PricingPackageInformationViewModel.Kilometer".GetTranslated().ToLower();
            }
            else
            {
                DurationMinutesText = "PricingPackageInformationViewModel.Minute".GetTranslated();
                DurationHoursText = "PricingPackageInformationViewModel.Hour".GetTranslated();
                DurationDayText = "PricingPackageInformationViewModel.Day".GetTranslated();
                DistanceText = "PricingPackageInformationViewModel.Kilometer".GetTranslated();
            }

            RaiseAllPropertiesChanged();
            RaisePropertyChanged(nameof(BreakdownLocation));
            RaisePropertyChanged(nameof(ExtraInformationList));
            RaisePropertyChanged(nameof(IsIncludedVisible));
        }

        /// <summary>
        /// There are three outcomes. A fines-and-damages breakdown with the default tariff gives
        /// one note whose bold value carries the minimal price. A fines-and-damages breakdown with
        /// a non-default package that has a finish city gives a relocation note followed by the
        /// package note. Every other case gives only the package note.
        /// </summary>
        private List<PricingPackageExtraInformationItemViewModel> GetExtraInformationList()
        {
            if (BreakdownLocation == PricingBreakdownLocation.FinesAndDamages)
            {
                if (_package.IsDefaultTariff)
                {
                    return new List<PricingPackageExtraInformationItemViewModel>
                    {
                        new PricingPackageExtraInformationItemViewModel()
                        {
                            Description = "PricingPackageInformationViewModel.PaygExtraInformation".GetTranslated(),
                            BoldValue = string.Format("PricingPackageInformationViewModel.PaygExtraInformationBoldValue".GetTranslated(), _package.MinimalPriceText),
                            IsLast = true

                        }
                    };
                }
                else
                {
                    if (!string.IsNullOrEmpty(_package.FinishCity))
                    {
                        return new List<PricingPackageExtraInformationItemViewModel>
                        {
                            new PricingPackageExtraInformationItemViewModel()
                            {
                                Description = string.Format("PricingPackageInformationViewModel.RelocationExtraInfo".GetTranslated(), _package.FinishCity),

                            },
                            new PricingPackageExtraInformationItemViewModel()
                            {
                                Description = "PricingPackageInformationViewModel.PackageExtraInformation".GetTranslated(),
                                IsLast = true
                            }
                        };
                    }
                }
            }

            return new List<PricingPackageExtraInformationItemViewModel>
            {
                new PricingPackageExtraInformationItemViewModel()
                {
                    Description = "PricingPackageInformationViewModel.PackageExtraInformation".GetTranslated(),
                    IsLast = true
                }
            };
        }

        /// <summary>
        /// The cases are checked in order. Both zero gives the no-fee label. Equal values, or a
        /// positive min with a zero max, give the min. A zero min with a positive max gives the
        /// max. Anything else gives a range. For example, (0,0) gives the label, (5,5) and (5,0)
        /// give 5.00, (0,8) gives 8.00, and (2,8) gives 2.00 to 8.00 with the symbol after each
        /// value.
        /// </summary>
        private string GetMinMaxFormattedString(decimal min, decimal max)
        {
            string result = string.Empty;
            string currency = _countryManager.CurrentCountryConfig.CurrencySymbol;

            if (min == decimal.Zero && max == decimal.Zero)
            {
                result = "PricingPackageInformationViewModel.NoAdditionalFeeLabel".GetTranslated();
            }
            else if (min == max || (max == decimal.Zero && min > decimal.Zero))
            {
                result = $"{min:F2} {currency}";
            }
            else if (min == decimal.Zero && max > decimal.Zero)
            {
                result = $"{max:F2} {currency}";
            }
            else
            {
                result = $"{min:F2} {currency} - {max:F2} {currency}";
            }

            return result;
        }

        /// <summary>
        /// The three popover behaviours differ only in their translation keys, and each calls
        /// ShowInfoPopover without awaiting its result.
        /// </summary>
        private void ShowCrossCountryFeePopoverCommandBehavior()
        {
            _popoverService.ShowInfoPopover("PricingPackageInformationViewModel.CrossCountryFeePopoverTitle".GetTranslated(),
                "PricingPackageInformationViewModel.CrossCountryFeePopoverMessage".GetTranslated(),
                "PricingPackageInformationViewModel.CrossCountryFeePopoverButton".GetTranslated());
        }

        private void ShowOopsyFeePopoverCommandBehavior()
        {
            _popoverService.ShowInfoPopover("PricingPackageInformationViewModel.OopsyFeePopoverTitle".GetTranslated(),
                "PricingPackageInformationViewModel.OopsyFeePopoverMessage".GetTranslated(),
                "PricingPackageInformationViewModel.OopsyFeePopoverButton".GetTranslated());
        }

        private void ShowParkingFeePopoverCommandBehavior()
        {
            _popoverService.ShowInfoPopover("PricingPackageInformationViewModel.ParkingFeePopoverTitle".GetTranslated(),
                "PricingPackageInformationViewModel.ParkingFeePopoverMessage".GetTranslated(),
                "PricingPackageInformationViewModel.ParkingFeePopoverButton".GetTranslated());
        }

        /// <summary>
        /// Navigates to FinesAndDamagesViewModel without any parameter.
        /// </summary>
        private async Task OpenFinesAndDamagesViewCommandBehavior()
        {
            await Navigation.Navigate<FinesAndDamagesViewModel>();
        }
    }
}
