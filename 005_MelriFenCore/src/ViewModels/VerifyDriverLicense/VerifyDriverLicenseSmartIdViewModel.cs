/*
 * Collects a personal code and a country for a Smart-ID driver licence check, starts the check and
 * hands the returned code to the verification-code screen. Prepare stores the licence number and
 * country from navigation. Initialize wires up validation and picks a default country from the
 * app's current country. The country picker is fed by a loader built here, and its choice comes
 * back through a messenger subscription. The start command runs only while IsValid holds, and it
 * forwards the same values it sent to the next screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Dokobit;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.VerifyDriverLicense
{
    public class VerifyDriverLicenseSmartIdViewModel : BaseViewModel<VerifyDriverLicenseSmartIdViewModel.NavParameter>
    {
        /// <summary>
        /// Flag image names are built from these prefixes plus the lower-case country code: "LT"
        /// gives "flag_lt" on Android and "flags/flag_lt" on iOS.
        /// </summary>
        private const string FlagIconPrefixAndroid = "flag_";
        private const string FlagIconPrefixiOs = "flags/flag_";
        /// <summary>
        /// These names are used only for the default country built in
        /// GetDefaultSelectedCountryAndIconPath. Countries picked from the list carry the
        /// NativeName returned by GetCountries.
        /// </summary>
        private const string NativeNameEe = "Estonia (Eesti)";
        private const string NativeNameLt = "Lithuania (Lietuva)";
        private const string NativeNameLv = "Latvia (Latvija)";

        private readonly IAppSettingsService _appSettingsService;
        private readonly ICountryManager _countryManager;
        private readonly IDokobitService _dokobitService;

        private bool _isValid;
        private string _personalCode;
        private string _selectedCountryIconPath;
        /// <summary>
        /// Licence data from Prepare is never edited here. It is only sent with the verification
        /// request and passed on to the next screen.
        /// </summary>
        private string _driverLicenseNumber;
        private string _driverLicenseCountryCode;
        private AppCountry _selectedCountry;
        /// <summary>
        /// Caches the Smart-ID countries for the picker. It is filled by the first picker load that
        /// succeeds and reused after that.
        /// </summary>
        private List<AppCountry> _appCountries;

        public VerifyDriverLicenseSmartIdViewModel(
            IAppSettingsService appSettingsService,
            ICountryManager countryManager,
            IDokobitService dokobitService)
        {
            _appSettingsService = appSettingsService;
            _countryManager = countryManager;
            _dokobitService = dokobitService;

            OpenCountrySelectCommand = new AsyncCommand(OpenCountrySelectCommandBehavior);
            StartSmartIdVerificationCommand = new AsyncCommand(StartSmartIdVerificationCommandBehavior);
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

        public string PersonalCode
        {
            get => _personalCode;
            private set => SetProperty(ref _personalCode, value);
        }

        /// <summary>
        /// Recomputed by the PropertyChanged handler attached in Initialize whenever
        /// SelectedCountry or PersonalCode changes. The start command returns at once while it is
        /// false.
        /// </summary>
        public bool IsValid
        {
            get => _isValid;
            private set => SetProperty(ref _isValid, value);
        }

        public AsyncCommand OpenCountrySelectCommand { get; }
        public AsyncCommand StartSmartIdVerificationCommand { get; }

        /// <summary>
        /// MvvmCross calls Prepare before Initialize, so the licence fields are set before any
        /// command can run.
        /// </summary>
        public override void Prepare(NavParameter parameter)
        {
            _driverLicenseNumber = parameter.DriverLicenseNumber;
            _driverLicenseCountryCode = parameter.DriverLicenseCountryCode;
        }
        public override Task Initialize()
        {
            base.Initialize();

            // The handler is attached before the defaults are assigned, so setting SelectedCountry
            // below already triggers the first IsValid evaluation.
            PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(SelectedCountry) ||
                    e.PropertyName == nameof(PersonalCode))
                {
                    IsValid = GetIsValid();
                }
            };

            var defaults = GetDefaultSelectedCountryAndIconPath();
            SelectedCountry = defaults.country;
            SelectedCountryIconPath = defaults.iconPath;

            return Task.CompletedTask;
        }

        private async Task OpenCountrySelectCommandBehavior()
        {
            // The token is stored in the base-class property. The picker's result arrives on a
            // thread-pool thread and is handled by OnSelectCountryNavigationResult.
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(
                OnSelectCountryNavigationResult);

            // ClassName is passed as the last argument so the picker's result can be matched back
            // to this screen by the NameFor check in OnSelectCountryNavigationResult.
            await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(
                new ItemSelectViewModel.NavParameter(
                    ItemSelectItemType.Country,
                    GetItemsLoadFunction(),
                    LanguageExtensions.GetTranslated("ItemSelectViewModel.TitleSelectCountry"),
                    string.Empty,
                    LanguageExtensions.GetTranslated("VerifyDriverLicenseSmartIdViewModel.CountrySelectInfo"),
                    ClassName));
        }

        private async Task StartSmartIdVerificationCommandBehavior()
        {
            if (!IsValid)
            {
                return;
            }

            try
            {
                // The values are copied once, so the request and the next screen's parameters
                // carry the same personal code and country even if the properties change during
                // the await.
                var personalCode = PersonalCode;
                var countryCode = SelectedCountry.CountryCode;

                var response = await _dokobitService.StartSmartIdVerification(
                    new SmartIdVerificationParamsModel
                    {
                        PersonalCode = personalCode,
                        SmartIdCountryCode = countryCode,
                        DriverLicenseNumber = _driverLicenseNumber,
                        DriverLicenseCountryCode = _driverLicenseCountryCode
                    });

                // A failed response shows an error and leaves the user on this screen; only a
                // success moves on.
                if (!response.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(response, callerName: nameof(StartSmartIdVerificationCommandBehavior));
                    return;
                }

                // The country code becomes the next screen's retry parameter, which that screen
                // sends back as SmartIdCountryCode when the user tries again.
                await Navigation.Navigate<VerifyDriverLicenseVerificationCodeViewModel, VerifyDriverLicenseVerificationCodeViewModel.NavParameter>(
                    new VerifyDriverLicenseVerificationCodeViewModel.NavParameter(
                        response.Result.Code,
                        DokobitVerificationType.SmartId,
                        personalCode,
                        countryCode,
                        _driverLicenseNumber,
                        _driverLicenseCountryCode));
            }
            catch (Exception exception)
            {
                // Any exception, including one thrown by navigation, is logged and shown as an
                // unknown error.
                Utils.Logger.Error(exception, nameof(StartSmartIdVerificationCommandBehavior));
                await CommonService.NotificationService.UnknownErrorAsync(callerName: nameof(StartSmartIdVerificationCommandBehavior));
            }
        }

        private void OnSelectCountryNavigationResult(NavigationResultMessage<object> navigationResultMessage)
        {
            // Messages rejected by the base check on NameFor belong to another screen and are
            // ignored.
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            // A parameter that is not an AppCountry leaves the current selection and icon
            // unchanged.
            if (navigationResultMessage.Parameter is AppCountry country)
            {
                SelectedCountry = country;
                SelectedCountryIconPath = GetIconPathForCountryCode(country.CountryCode);
            }
        }

        /// <summary>
        /// Returns a loader that the picker calls. Because it captures this view model, IsSelected
        /// reflects the country selected at the moment the loader runs.
        /// </summary>
        private Func<Task<List<ItemCellViewModel>>> GetItemsLoadFunction()
        {
            return async () =>
            {
                var countryItems = new List<ItemCellViewModel>();
                // The cache is reloaded when it is null or empty, so a filter that left no
                // Smart-ID countries causes a new request on the next load.
                if (_appCountries == null || !_appCountries.Any())
                {
                    var response = await _appSettingsService.GetCountries();
                    // A failed, null or empty response returns an empty list and caches nothing.
                    if (!response.Success || response.Result == null || !response.Result.Any())
                    {
                        return countryItems;
                    }
                    _appCountries = response.Result.Where(x => x.UsedWithSmartId).ToList();
                }

                foreach (var country in _appCountries)
                {
                    var item = new ItemCellViewModel(country)
                    {
                        Title = country.NativeName,
                        MainImagePath = GetIconPathForCountryCode(country.CountryCode),
                        IsSelected = string.Equals(country.CountryCode, SelectedCountry.CountryCode,
                            StringComparison.InvariantCultureIgnoreCase)
                    };
                    item.SearchTerms.Add(country.NativeName);
                    item.SearchTerms.Add(country.CountryCode);

                    countryItems.Add(item);
                }

                // false sorts before true, so the selected country comes first and the rest follow
                // by title. With Latvia selected the order is Latvia, then Estonia, then
                // Lithuania.
                countryItems = countryItems
                    .OrderBy(x => !x.IsSelected)
                    .ThenBy(y => y.Title, StringComparer.InvariantCulture)
                    .ToList();

                // IsLast is set only after sorting, so it marks the cell that is really shown
                // last. The count check covers an empty list.
                if (countryItems.Count > 0)
                {
                    countryItems.Last().IsLast = true;
                }

                return countryItems;
            };
        }

        private string GetIconPathForCountryCode(string countryCode)
        {
            return IsIos ? FlagIconPrefixiOs + countryCode.ToLower() : FlagIconPrefixAndroid + countryCode.ToLower();
        }

        /// <summary>
        /// EE and LV map to their own entries. LT and any other current country fall back to
        /// Lithuania.
        /// </summary>
        private (AppCountry country, string iconPath) GetDefaultSelectedCountryAndIconPath()
        {
            switch (_countryManager.CurrentCountry)
            {
                case CountryCode.EE:
                {
                    return (new AppCountry
                    {
                        NativeName = NativeNameEe,
                        CountryCode = CountryCode.EE.ToString(),
                    }, GetIconPathForCountryCode(CountryCode.EE.ToString()));
                }
                case CountryCode.LV:
                {
                    return (new AppCountry
                    {
                        NativeName = NativeNameLv,
                        CountryCode = CountryCode.LV.ToString(),
                    }, GetIconPathForCountryCode(CountryCode.LV.ToString()));
                }
                case CountryCode.LT:
                default:
                {
                    return (new AppCountry
                    {
                        NativeName = NativeNameLt,
                        CountryCode = CountryCode.LT.ToString(),
                    }, GetIconPathForCountryCode(CountryCode.LT.ToString()));
                }
            }
        }

        /// <summary>
        /// Both the country code and the personal code must be non-empty. A whitespace-only value
        /// still counts as filled.
        /// </summary>
        private bool GetIsValid()
        {
            return !string.IsNullOrEmpty(SelectedCountry.CountryCode) &&
                   !string.IsNullOrEmpty(PersonalCode);
        }

        /// <summary>
        /// The only reader is Prepare, which copies both values into fields.
        /// </summary>
        public class NavParameter
        {
            public NavParameter(string driverLicenseNumber, string driverLicenseCountryCode)
            {
                DriverLicenseNumber = driverLicenseNumber;
                DriverLicenseCountryCode = driverLicenseCountryCode;
            }

            public string DriverLicenseNumber { get; }
            public string DriverLicenseCountryCode { get; }
        }
    }
}
