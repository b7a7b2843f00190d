/*
 * Collects a personal code and a phone number for Mobile-ID driver licence verification, starts
 * that verification through the Dokobit service and, on success, opens the verification code
 * screen with the returned code. Prepare stores the licence number and country code passed in.
 * Initialize then prefills the phone number from the user profile, picks a dialling-code country
 * from it and splits the number into that country's code and a local part. The dialling-code
 * picker returns its choice through a messenger subscription. Each change to the country, personal
 * code or phone number recomputes IsValid, which gates the start command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Dokobit;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using MelriFen.Core.ViewModels.Profile.DriverLicense;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.VerifyDriverLicense
{
    public class VerifyDriverLicenseMobileIdViewModel : BaseViewModel<VerifyDriverLicenseMobileIdViewModel.NavParameter>
    {
        /// <summary>
        /// The local part of the phone number, without its dialling code, must be longer than this,
        /// so "6000" passes GetIsValid and "600" fails.
        /// </summary>
        private const int MinPhoneNumberLength = 3;
        /// <summary>
        /// Fallback country code, used when the app's current country is ALL or when the phone
        /// number matches no dialling code.
        /// </summary>
        private const string DefaultCountryCode = "LT";

        private readonly ICountryManager _countryManager;
        private readonly IDokobitService _dokobitService;
        private readonly ILanguageService _languageService;
        private readonly IUserProfileService _userProfileService;

        private bool _isValid;
        private string _personalCode;
        private string _phoneNumber;

        private string _driverLicenseNumber;
        private string _driverLicenseCountryCode;

        private CountryModel _selectedCountry;

        List<AppCountry> _appCountries;

        public VerifyDriverLicenseMobileIdViewModel(
            ICountryManager countryManager,
            IDokobitService dokobitService,
            ILanguageService languageService,
            IUserProfileService userProfileService)
        {
            _countryManager = countryManager;
            _dokobitService = dokobitService;
            _languageService = languageService;
            _userProfileService = userProfileService;

            OpenPhoneCodeSelectCommand = new AsyncCommand(OpenPhoneCodeSelectCommandBehavior);
            ClearPhoneNumberCommand = new MvxCommand(ClearPhoneNumberCommandBehavior);
            StartMobileIdVerificationCommand = new AsyncCommand(StartMobileIdVerificationCommandBehavior);
        }

        public CountryModel SelectedCountry
        {
            get => _selectedCountry;
            private set => SetProperty(ref _selectedCountry, value);
        }

        public string PersonalCode
        {
            get => _personalCode;
            private set => SetProperty(ref _personalCode, value);
        }

        public bool IsValid
        {
            get => _isValid;
            private set => SetProperty(ref _isValid, value);
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        public AsyncCommand OpenPhoneCodeSelectCommand { get; }
        public IMvxCommand ClearPhoneNumberCommand { get; }
        public AsyncCommand StartMobileIdVerificationCommand { get; }

        /// <summary>
        /// Must run before the start command, because the stored licence number and country code
        /// are copied into the verification request and into the next screen's parameter.
        /// </summary>
        public override void Prepare(NavParameter parameter)
        {
            _driverLicenseNumber = parameter.DriverLicenseNumber;
            _driverLicenseCountryCode = parameter.DriverLicenseCountryCode;
        }

        public override Task Initialize()
        {
            base.Initialize();

            // The handler is subscribed before the country and phone number are assigned below, so
            // those assignments already refresh IsValid; this handler is the only place IsValid is
            // set.
            PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(SelectedCountry) ||
                    e.PropertyName == nameof(PersonalCode) ||
                    e.PropertyName == nameof(PhoneNumber))
                {
                    IsValid = GetIsValid();
                }
            };

            // Written to the field rather than the property, so no validation runs on this
            // intermediate value; a missing "+" is added so the number can be matched against
            // dialling codes such as "+370".
            _phoneNumber = _userProfileService.ProfileData?.PhoneNumber ?? string.Empty;
            if (!string.IsNullOrEmpty(_phoneNumber) && _phoneNumber[0] != '+')
            {
                _phoneNumber = "+" + _phoneNumber;
            }

            CountryModel selectedCountry = GetSelectedCountry(_phoneNumber);

            // When no country matches, SelectedCountry stays null and PhoneNumber is not split, so
            // GetIsValid rejects input until a country is picked.
            if (selectedCountry == null)
            {
                return Task.CompletedTask;
            }

            SelectedCountry = selectedCountry;

            if (!string.IsNullOrEmpty(_phoneNumber))
            {
                // Strips the matched dialling code, e.g. "+37060000000" with "+370" leaves
                // "60000000". When the number does not start with SelectedCountry.Phone, as when the
                // default country was the fallback, the number is kept whole.
                PhoneNumber = _phoneNumber.StartsWith(SelectedCountry.Phone)
                    ? _phoneNumber.Remove(0, SelectedCountry.Phone.Length)
                    : _phoneNumber;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The subscription is made before navigating so the picker's reply is received; ClassName
        /// is passed along so that OnSelectCountryNavigationResult can match replies by NameFor.
        /// </summary>
        private async Task OpenPhoneCodeSelectCommandBehavior()
        {
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(OnSelectCountryNavigationResult);

            await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(
                new ItemSelectViewModel.NavParameter(
                    Core.Enum.ItemSelectItemType.PhoneCode,
                   GetItemsLoadFunction(),
                   string.Empty,
                   "ItemSelectViewModel.HintSearchPhoneCode".GetTranslated(),
                   string.Empty,
                   ClassName));
        }

        private void ClearPhoneNumberCommandBehavior()
        {
            PhoneNumber = string.Empty;
        }

        /// <summary>
        /// The command is built without a CanExecute predicate, so invalid input is rejected here.
        /// The full number is the dialling code followed by the local part: "+370" and "60000000"
        /// give "+37060000000", and that same string goes to the service and to the code screen.
        /// </summary>
        private async Task StartMobileIdVerificationCommandBehavior()
        {
            if (!IsValid)
            {
                return;
            }

            try
            {
                string personalCode = PersonalCode;
                string phoneNumber = SelectedCountry?.Phone + PhoneNumber;

                var requestModel = new MobileIdVerificationParamsModel
                {
                    PersonalCode = personalCode,
                    PhoneNumber = phoneNumber,
                    DriverLicenseNumber = _driverLicenseNumber,
                    DriverLicenseCountryCode = _driverLicenseCountryCode
                };

                var startMobileIdVerificationResponse = await _dokobitService.StartMobileIdVerification(requestModel);
                // A failed response is shown as the service's error and nothing navigates;
                // exceptions are logged and end in a generic error message.
                if (!startMobileIdVerificationResponse.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(startMobileIdVerificationResponse);
                    return;
                }

                Logger.Info($"Mobile id verification code: {startMobileIdVerificationResponse.Result.Code}");

                var navParameter = new VerifyDriverLicenseVerificationCodeViewModel.NavParameter(
                    startMobileIdVerificationResponse.Result.Code,
                    Core.Enum.DokobitVerificationType.MobileId,
                    personalCode,
                    phoneNumber,
                    _driverLicenseNumber,
                    _driverLicenseCountryCode);

                await Navigation.Navigate<VerifyDriverLicenseVerificationCodeViewModel, VerifyDriverLicenseVerificationCodeViewModel.NavParameter>(navParameter);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }

        /// <summary>
        /// Ignores replies that OnNavigationResultMessage does not accept by NameFor, and any
        /// parameter that is not a CountryModel; setting SelectedCountry triggers revalidation and
        /// leaves the local PhoneNumber unchanged.
        /// </summary>
        private void OnSelectCountryNavigationResult(NavigationResultMessage<object> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            if (navigationResultMessage.Parameter is CountryModel selectedCountry)
            {
                SelectedCountry = selectedCountry;
            }
        }

        /// <summary>
        /// Returns null when nothing matches. For a non-empty number, the first country in list
        /// order whose Phone is a prefix of the number is chosen, so list order decides between
        /// dialling codes where one is a prefix of another.
        /// </summary>
        private CountryModel GetSelectedCountry(string phoneNumber)
        {
            List<CountryModel> countries = _languageService.GetAllCountries();

            // If empty phone number, then return the current country
            if (string.IsNullOrEmpty(phoneNumber))
            {
                // ALL is not a single country, so the fixed default code is used; otherwise the
                // enum name, for example LT, is compared with CountryModel.Code.
                if (_countryManager.CurrentCountry == Core.Enum.CountryCode.ALL)
                {
                    return countries.FirstOrDefault(x => x.Code == DefaultCountryCode);
                }
                else
                {
                    return countries.FirstOrDefault(x => x.Code == _countryManager.CurrentCountry.ToString());
                }
            }

            // If phone number is not empty, then we choose country from phone number
            CountryModel currentCountry = countries.FirstOrDefault(x => phoneNumber.StartsWith(x.Phone));

            // If we can't select country from phone number then select default country
            if (currentCountry == null)
            {
                currentCountry = countries.FirstOrDefault(x => x.Code == DefaultCountryCode);
            }

            return currentCountry;
        }

        /// <summary>
        /// Returned as a delegate so the picker builds its list when it loads; SelectedCountry is
        /// read at that time to mark the current choice.
        /// </summary>
        private Func<Task<List<ItemCellViewModel>>> GetItemsLoadFunction()
        {
            return async () =>
            {
                var countryItems = new List<ItemCellViewModel>();

                foreach (CountryModel country in _languageService.GetAllCountries())
                {
                    var cell = new ItemCellViewModel(country)
                    {
                        Title = $"{country.Name} ({country.Native})",
                        Subtitle = country.Phone,
                        MainImagePath = country.Icon,
                        IsSelected = string.Equals(country.Code, SelectedCountry?.Code, StringComparison.InvariantCultureIgnoreCase)
                    };

                    cell.SearchTerms.Add(country.Code);
                    cell.SearchTerms.Add(country.Name);
                    cell.SearchTerms.Add(country.Native);
                    cell.SearchTerms.Add(country.Phone);

                    countryItems.Add(cell);
                }

                // OrderBy on !IsSelected puts the selected country first because false sorts
                // before true; the other countries follow by Title in invariant-culture order, and
                // the final item is flagged IsLast.
                countryItems = countryItems
                         .OrderBy(x => !x.IsSelected)
                         .ThenBy(y => y.Title, StringComparer.InvariantCulture)
                         .ToList();

                countryItems.Last().IsLast = true;

                return countryItems;
            };
        }

        /// <summary>
        /// All four conditions must hold; PhoneNumber here holds only the local part after the
        /// dialling code.
        /// </summary>
        private bool GetIsValid()
        {
            return SelectedCountry != null &&
                   !string.IsNullOrEmpty(PersonalCode) &&
                   !string.IsNullOrEmpty(PhoneNumber) &&
                   PhoneNumber.Length > MinPhoneNumberLength;
        }

        /// <summary>
        /// Immutable carrier of the licence number and issuing country code, which Prepare reads.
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
