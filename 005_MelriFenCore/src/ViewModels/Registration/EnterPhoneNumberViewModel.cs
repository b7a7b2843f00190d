/*
 * Runs a phone-number sign-in screen. The user picks a country and types a local number, and the
 * country's dial prefix joined to that number is sent to a login call. Initialize preselects a
 * country from the country manager's current country, or from the default code when that value is
 * zero. A successful login loads reservations and then opens account selection or marketing
 * preferences. A device-verification answer, or an unknown-credentials answer once registration
 * starts, leads to confirmation-code entry. The country is chosen on an item-select screen whose
 * result comes back through a messenger subscription, and that result can also update the country
 * manager.
 */
namespace MelriFen.Core.ViewModels.Registration
{
    using MelriFen.Api.Dto;
    using MelriFen.Core.Enum;
    using MelriFen.Core.Extensions;
    using MelriFen.Core.Messages;
    using MelriFen.Core.Models;
    using MelriFen.Core.Mvvm;
    using MelriFen.Core.Services.Business;
    using MelriFen.Core.Services.Business.Language;
    using MelriFen.Core.Services.Internal.Country;
    using MelriFen.Core.ViewModels.Misc;
    using MelriFen.Core.ViewModels.Misc.ItemSelect;
    using MelriFen.Core.ViewModels.Profile.MyProfile;
    using MvvmCross.Commands;
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    public class EnterPhoneNumberViewModel : BaseViewModel
    {
        /// <summary>
        /// Counts only the characters the user typed. The dial prefix is not included.
        /// </summary>
        private const int MinPhoneNumberLength = 3;
        private const string DefaultCountryCode = "LT";

        private readonly ICountryManager _countryManager;
        private readonly ILanguageService _languageService;
        private readonly IReservationService _reservationService;
        private readonly IRegistrationService _registrationService;

        private string _phoneNumber;
        private CountryModel _selectedCountry;

        public EnterPhoneNumberViewModel(ILanguageService languageService,
            ICountryManager countryManager,
            IRegistrationService registrationService,
            IReservationService reservationService)
            : base()
        {
            _countryManager = countryManager;
            _languageService = languageService;
            _reservationService = reservationService;
            _registrationService = registrationService;

            SelectCountryCommand = new AsyncCommand(SelectCountryCommandBehaviour);
            ClearPhoneNumberCommand = new MvxCommand(ClearPhoneNumberCommandBehaviour);
            RegisterPhoneNumberCommand = new AsyncCommand(RegisterPhoneNumberCommandBehaviour);
        }

        public CountryModel SelectedCountry
        {
            get => _selectedCountry;
            private set
            {
                // The IsValid notification is raised after every assignment, even an unchanged
                // one, so bindings on IsValid re-read it whenever the country is set.
                SetProperty(ref _selectedCountry, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            private set
            {
                // The IsValid notification follows each assignment so that typing or clearing
                // updates anything bound to IsValid.
                SetProperty(ref _phoneNumber, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// The null-or-empty check runs before Length is read. A selected country with "12" gives
        /// false and with "123" gives true. A null country always gives false.
        /// </summary>
        public bool IsValid => SelectedCountry != null
                               && !string.IsNullOrEmpty(PhoneNumber)
                               && PhoneNumber.Length >= MinPhoneNumberLength;

        public AsyncCommand SelectCountryCommand { get; }

        public AsyncCommand RegisterPhoneNumberCommand { get; }

        public MvxCommand ClearPhoneNumberCommand { get; }

        public override Task Initialize()
        {
            // A nonzero CurrentCountry is matched by its enum name against each country's Code.
            // FirstOrDefault leaves SelectedCountry null when nothing matches, which keeps IsValid
            // false.
            var countries = _languageService.GetAllCountries();

            // Select by preferred country code
            SelectedCountry = _countryManager.CurrentCountry != 0
                ? countries.FirstOrDefault(c => c.Code == _countryManager.CurrentCountry.ToString())
                : countries.FirstOrDefault(c => c.Code == DefaultCountryCode);

            return base.Initialize();
        }

        public async Task RegisterPhoneNumberCommandBehaviour()
        {
            // The command can still be invoked while input is invalid, so the check is repeated
            // here.
            if (!IsValid)
            {
                return;
            }

            // The login name is the prefix and the local number joined with no separator. For
            // example, Phone "+1" and PhoneNumber "5551234" give "+15551234".
            var loginResponse = await CommonService.AuthorizeService.LoginAsync(
                $"{SelectedCountry.Phone}{PhoneNumber}",
                true);

            if (loginResponse.Success)
            {
                EventTracker.LoggedIn();
                // Reservations are fetched before any navigation, so the main view can switch to
                // its reservation tab when at least one exists.
                await _reservationService.GetCurrentReservations();
                if (_reservationService.CurrentReservations.Any())
                {
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Reservation);
                }

                // A null Accounts makes the lifted comparison false, so the else branch runs as it
                // does for zero or one account.
                if (loginResponse.Result.Accounts?.Count() > 1)
                {
                    await Navigation.Navigate<SelectUserViewModel, AccountInfoDto[]>(loginResponse.Result.Accounts);
                }
                else
                {
                    // Closing this screen with the stack-with-root behaviour comes before the
                    // navigation to marketing preferences.
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                    await BackCommandBehaviour();
                    await Navigation.Navigate<MarketingPreferencesViewModel, MarketingPreferencesViewModel.NavParameter>(new MarketingPreferencesViewModel.NavParameter(true, false));
                }
            }
            else if (loginResponse.MessageKey == ApiMessageKey.DeviceVerificationNeeded.ToString())
            {
                // The second argument is true here, and the registration branch below passes false
                // for the same full number.
                await Navigation.Navigate<EnterConfirmationCodeViewModel, EnterConfirmationCodeViewModel.NavParameter>(new EnterConfirmationCodeViewModel.NavParameter($"{SelectedCountry.Phone}{PhoneNumber}", true));
            }
            else if (loginResponse.MessageKey == ApiMessageKey.BadPasswordOrUsername.ToString())
            {
                // This login answer is handled by starting registration for the same full number.
                // If that fails, the registration error is shown instead.
                var registrationResponse = await _registrationService.StartRegistration($"{SelectedCountry.Phone}{PhoneNumber}");
                if (registrationResponse.Success)
                {
                    await Navigation.Navigate<EnterConfirmationCodeViewModel, EnterConfirmationCodeViewModel.NavParameter>(new EnterConfirmationCodeViewModel.NavParameter($"{SelectedCountry.Phone}{PhoneNumber}", false));

                    await Task.Delay(200);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(registrationResponse);
                }
            }
            else
            {
                // Any other failed login reports its own response as an error.
                await CommonService.NotificationService.ErrorAsync(loginResponse);
            }
        }

        public async Task SelectCountryCommandBehaviour()
        {
            // The subscription is made before navigating, so the item-select result can reach this
            // view model. The handler runs on a thread-pool thread, and its token is kept in
            // NavigationResultMessageToken.
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(async (navigationResultMessage) => await OnSelectCountryNavigationResult(navigationResultMessage));
            // ClassName is passed so that the returned message's NameFor can be matched in
            // OnSelectCountryNavigationResult.
            await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(
                new ItemSelectViewModel.NavParameter(
                    ItemSelectItemType.PhoneCode,
                    GetItemsLoadFunction(),
                    string.Empty,
                    LanguageExtensions.GetTranslated("ItemSelectViewModel.HintSearchPhoneCode"),
                    string.Empty,
                    ClassName));
        }
        private void ClearPhoneNumberCommandBehaviour()
        {
            // Clearing makes IsValid false through the PhoneNumber setter.
            PhoneNumber = string.Empty;
        }

        private async Task OnSelectCountryNavigationResult(NavigationResultMessage<object> navigationResultMessage)
        {
            // Messages whose NameFor the base check rejects are ignored.
            if (OnNavigationResultMessage(navigationResultMessage.NameFor) == false)
            {
                return;
            }

            // A result without a CountryModel leaves the selection unchanged.
            if (!(navigationResultMessage.Parameter is CountryModel country))
            {
                return;
            }

            // The country manager is updated only when the code names a CountryCode member.
            // SelectedCountry changes either way.
            var updatedCountryCode = GetSupportedCountryCode(country.Code);
            if (updatedCountryCode != CountryCode.None)
            {
                await _countryManager.SetCountry(updatedCountryCode);
            }

            SelectedCountry = country;
        }

        private Func<Task<System.Collections.Generic.List<ItemCellViewModel>>> GetItemsLoadFunction()
        {
            return () =>
            {
                // The list is rebuilt on each call, so IsSelected reflects the selection at load
                // time.
                var countries = _languageService.GetAllCountries();
                var countriesItems = new System.Collections.Generic.List<ItemCellViewModel>();

                foreach (CountryModel country in countries)
                {
                    var tempItem = new ItemCellViewModel(country)
                    {
                        Title = $"{country.Name} ({country.Native})",
                        Subtitle = country.Phone,
                        MainImagePath = country.Icon,
                        IsSelected = string.Equals(country.Code, SelectedCountry?.Code, StringComparison.InvariantCultureIgnoreCase),
                    };

                    // Code, name, native name and dial prefix are all searchable.
                    tempItem.SearchTerms.Add(country.Code);
                    tempItem.SearchTerms.Add(country.Name);
                    tempItem.SearchTerms.Add(country.Native);
                    tempItem.SearchTerms.Add(country.Phone);

                    countriesItems.Add(tempItem);
                }

                // False sorts before true, so the selected country comes first and the rest follow
                // in invariant-culture title order. For example, with "Spain" selected the order
                // is Spain, then Austria, Belgium, and so on.
                countriesItems = countriesItems.OrderBy(x => !x.IsSelected).ThenBy(y => y.Title, System.StringComparer.InvariantCulture).ToList();
                // Last requires at least one country to be returned.
                countriesItems.Last().IsLast = true;

                return Task.FromResult(countriesItems);
            };
        }

        private CountryCode GetSupportedCountryCode(string countryCode)
        {
            // Upper-casing lets "lt" match the member name "LT". With no match, FirstOrDefault
            // returns the enum's default value.
            return ((CountryCode[])System.Enum.GetValues(typeof(CountryCode)))
                .FirstOrDefault(x => x.ToString() == countryCode.ToUpper());
        }
    }
}
