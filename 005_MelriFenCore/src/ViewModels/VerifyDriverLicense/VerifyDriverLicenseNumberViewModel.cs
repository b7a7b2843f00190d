/*
 * Lets the user pick a licence-issuing country and enter a driver licence number, then asks the
 * user profile service which verification methods exist for that pair. Initialize preselects a
 * country from the app's current country and wires a handler so that changes to the country or
 * number recompute IsValid. The country picker loads its list from the app settings service and
 * returns the choice through a messenger subscription, which also refreshes the flag icon path.
 * When neither Smart-ID nor Mobile-ID is available, the flow goes to the driver licence screen;
 * otherwise a popover offers the available methods. A help command opens a localized web page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile.DriverLicense;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Core.ViewModels.VerifyDriverLicense
{
    public class VerifyDriverLicenseNumberViewModel : BaseViewModel
    {
        /// <summary>
        /// Image name prefixes joined with the lower-cased country code, giving "flags/flag_lt" on
        /// iOS and "flag_lt" on other platforms.
        /// </summary>
        private const string FlagIconPrefixAndroid = "flag_";
        private const string FlagIconPrefixiOs = "flags/flag_";

        /// <summary>
        /// Display names for the three preset countries, which GetDefaultSelectedCountryAndIconPath
        /// builds locally without calling the service.
        /// </summary>
        private const string NativeNameEe = "Estonia (Eesti)";
        private const string NativeNameLt = "Lithuania (Lietuva)";
        private const string NativeNameLv = "Latvia (Latvija)";

        private readonly ICountryManager _countryManager;
        private readonly IAppSettingsService _appSettingsService;
        private readonly IUserProfileService _userProfileService;

        private bool _isValid;

        private string _driverLicenseNumber;

        private string _selectedCountryIconPath;
        private AppCountry _selectedCountry;

        public VerifyDriverLicenseNumberViewModel(
            IAppSettingsService appSettingsService,
            ICountryManager countryManager,
            IUserProfileService userProfileService)
        {
            _appSettingsService = appSettingsService;
            _countryManager = countryManager;
            _userProfileService = userProfileService;

            OpenCountrySelectCommand = new AsyncCommand(OpenCountrySelectCommandBehavior);
            OpenDriverLicencedNumberHelpLinkCommand = new AsyncCommand(OpenDriverLicencedNumberHelpLinkCommandBehavior);
            VerifyDriverLicenseNumberCommand = new AsyncCommand(VerifyDriverLicenseNumberCommandBehavior);
        }

        public AppCountry SelectedCountry
        {
            get => _selectedCountry;
            private set => SetProperty(ref _selectedCountry, value);
        }

        public string SelectedCountryIconPath
        {
            get => _selectedCountryIconPath;
            private set => SetProperty(ref _selectedCountryIconPath, value);
        }

        public string DriverLicenseNumber
        {
            get => _driverLicenseNumber;

            set => SetProperty(ref _driverLicenseNumber, value);
        }

        public bool IsValid
        {
            get => _isValid;
            private set => SetProperty(ref _isValid, value);
        }

        public AsyncCommand OpenCountrySelectCommand { get; }
        public AsyncCommand OpenDriverLicencedNumberHelpLinkCommand { get; }
        public AsyncCommand VerifyDriverLicenseNumberCommand { get; }

        public override Task Initialize()
        {
            base.Initialize();

            // Subscribed before the default country is assigned, so IsValid is already computed
            // once Initialize sets the country.
            PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(SelectedCountry) ||
                    e.PropertyName == nameof(DriverLicenseNumber))
                {
                    IsValid = GetIsValid();
                }
            };

            // The default always yields a country, so SelectedCountry is non-null from here on;
            // the picker's load function relies on this when it reads SelectedCountry.CountryCode.
            var (defaultSelectedCountry, defaultIconPath) = GetDefaultSelectedCountryAndIconPath();

            SelectedCountry = defaultSelectedCountry;
            SelectedCountryIconPath = defaultIconPath;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Does nothing when no URL template is configured. Otherwise the template is formatted
        /// with the current culture's two-letter language code, for example "lt" or "en", and
        /// opened in the external browser; failures are only logged.
        /// </summary>
        private async Task OpenDriverLicencedNumberHelpLinkCommandBehavior()
        {
            if (string.IsNullOrEmpty(AppSettingsViewModel.Instance.DriverLicenceNumberHelpParameterizedUrl))
            {
                return;
            }

            try
            {
                var languageCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                var url = string.Format(AppSettingsViewModel.Instance.DriverLicenceNumberHelpParameterizedUrl, languageCode);
                await Browser.OpenAsync(url, BrowserLaunchMode.External);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Subscribes before navigating so the picker's reply is received; ClassName is passed so
        /// the result handler can match the reply through OnNavigationResultMessage.
        /// </summary>
        private async Task OpenCountrySelectCommandBehavior()
        {
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(OnSelectCountryNavigationResult);

            await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(
                new ItemSelectViewModel.NavParameter(
                    ItemSelectItemType.Country,
                    GetItemsLoadFunction(),
                    string.Empty,
                    "ItemSelectViewModel.HintSearchCountry".GetTranslated(),
                    "VerifyDriverLicenseNumberViewModel.CountrySelectInfo".GetTranslated(),
                    ClassName));
        }

        /// <summary>
        /// The command has no CanExecute predicate, so invalid input is rejected here; a failed
        /// lookup shows the service's error, and exceptions are logged and shown as a generic
        /// error.
        /// </summary>
        private async Task VerifyDriverLicenseNumberCommandBehavior()
        {
            if (!IsValid)
            {
                return;
            }

            try
            {
                var availableDlMethodsByCountryCodeResponse = await _userProfileService.GetAvailableDlMethodsByCountryCode(DriverLicenseNumber, SelectedCountry.CountryCode);
                if (!availableDlMethodsByCountryCodeResponse.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(availableDlMethodsByCountryCodeResponse);
                    return;
                }

                // With neither method offered, the user is sent to DriverLicenseViewModel with
                // true; otherwise the popover receives the method flags together with the licence
                // number and country code it continues from.
                if (!availableDlMethodsByCountryCodeResponse.Result.SmartId && !availableDlMethodsByCountryCodeResponse.Result.MobileId)
                {
                    await Navigation.Navigate<DriverLicenseViewModel, bool>(true);
                    return;
                }

                var p = ViewModelLoader.Load<DriverLicenseVerifyTypeItemPopoverViewModel>();
                await p.Show(availableDlMethodsByCountryCodeResponse.Result, DriverLicenseNumber, SelectedCountry.CountryCode);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }

        /// <summary>
        /// Only AppCountry parameters are accepted; the icon path is recomputed because it is
        /// stored separately from SelectedCountry.
        /// </summary>
        private void OnSelectCountryNavigationResult(NavigationResultMessage<object> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            if (navigationResultMessage.Parameter is AppCountry selectedCountry)
            {
                SelectedCountry = selectedCountry;
                SelectedCountryIconPath = GetIconPathForCountryCode(selectedCountry.CountryCode);
            }
        }

        private Func<Task<List<ItemCellViewModel>>> GetItemsLoadFunction()
        {
            return async () =>
            {
                var countryItems = new List<ItemCellViewModel>();

                var countriesResponse = await _appSettingsService.GetCountries();

                // A failed, null or empty country response yields an empty list rather than an
                // error.
                if (!countriesResponse.Success || countriesResponse.Result == null || !countriesResponse.Result.Any())
                {
                    return countryItems;
                }

                foreach (AppCountry country in countriesResponse.Result)
                {
                    var cell = new ItemCellViewModel(country)
                    {
                        Title = country.NativeName,
                        MainImagePath = GetIconPathForCountryCode(country.CountryCode),
                        IsSelected = string.Equals(country.CountryCode, SelectedCountry.CountryCode, StringComparison.InvariantCultureIgnoreCase)
                    };

                    cell.SearchTerms.Add(country.NativeName);
                    cell.SearchTerms.Add(country.CountryCode);

                    countryItems.Add(cell);
                }

                // The selected country comes first because false sorts before true, then the
                // others follow by Title in invariant order; the Count check keeps Last() from
                // throwing on an empty list.
                countryItems = countryItems
                       .OrderBy(x => !x.IsSelected)
                       .ThenBy(y => y.Title, StringComparer.InvariantCulture)
                       .ToList();

                if (countryItems.Count > 0)
                {
                    countryItems.Last().IsLast = true;
                }

                return countryItems;
            };
        }

        /// <summary>
        /// EE and LV map to themselves; LT and any other current country, including ALL, fall back
        /// to Lithuania.
        /// </summary>
        private (AppCountry, string) GetDefaultSelectedCountryAndIconPath()
        {
            switch (_countryManager.CurrentCountry)
            {
                case CountryCode.EE:
                    {
                        var appCountry = new AppCountry { NativeName = NativeNameEe, CountryCode = CountryCode.EE.ToString() };
                        return (appCountry, GetIconPathForCountryCode(CountryCode.EE.ToString()));
                    }

                case CountryCode.LV:
                    {
                        var appCountry = new AppCountry { NativeName = NativeNameLv, CountryCode = CountryCode.LV.ToString() };
                        return (appCountry, GetIconPathForCountryCode(CountryCode.LV.ToString()));
                    }

                case CountryCode.LT:
                default:
                    {
                        var appCountry = new AppCountry { NativeName = NativeNameLt, CountryCode = CountryCode.LT.ToString() };
                        return (appCountry, GetIconPathForCountryCode(CountryCode.LT.ToString()));
                    }
            }
        }

        private string GetIconPathForCountryCode(string countryCode)
        {
            return IsIos ? $"{FlagIconPrefixiOs}{countryCode.ToLower()}" : $"{FlagIconPrefixAndroid}{countryCode.ToLower()}";
        }

        /// <summary>
        /// Unlike the phone number on the Mobile-ID screen, the licence number has no minimum
        /// length: any non-empty number with a selected country passes.
        /// </summary>
        private bool GetIsValid()
        {
            return SelectedCountry != null && !string.IsNullOrEmpty(DriverLicenseNumber);
        }
    }
}
