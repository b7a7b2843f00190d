/*
 * Lets the user choose a country dial code and type a local number, then submits the combined
 * number and opens code verification. Prepare stores the current number with a leading plus.
 * Initialize picks a default country, then looks for a country whose dial code prefixes the
 * current number and, if one matches, splits the number into country and local part. The country
 * is chosen through ItemSelectViewModel, and the picked CountryModel comes back through a
 * messenger subscription. IsValid gates submission and is raised again whenever the country or the
 * number changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Helpers;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.PhoneNumber
{
    public class ChangePhoneNumberViewModel : BaseViewModel<string>
    {
        /// <summary>
        /// The number must be longer than this, so at least three characters are needed.
        /// </summary>
        private const int MinPhoneNumberLength = 2;
        private readonly ILanguageService _languageService;
        private readonly ICountryManager _countryManager;
        private readonly IUserService _userService;
        private CountryModel? _selectedCountry;
        private string? _phoneNumber;
        /// <summary>
        /// Holds the number as first passed in; once Initialize splits off a dial code it holds
        /// only the local part, which IsValid compares against to refuse an unchanged number.
        /// </summary>
        private string _currentPhoneNumber = default!;

        public ChangePhoneNumberViewModel(ILanguageService languageService, ICountryManager countryManager, IUserService userService)
        {
            _languageService = languageService;
            _countryManager = countryManager;
            _userService = userService;
            SelectCountryCommand = new AsyncCommand(SelectCountryCommandBehaviour);
            ChangePhoneNumberCommand = new AsyncCommand(ChangePhoneNumberCommandBehaviour);
            ClearPhoneNumberCommand = new MvxCommand(ClearPhoneNumberCommandBehaviour);
        }

        public override bool IsRoot => true;

        public CountryModel? SelectedCountry
        {
            get => _selectedCountry;
            private set
            {
                SetProperty(ref _selectedCountry, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string? PhoneNumber
        {
            get => _phoneNumber;
            private set
            {
                SetProperty(ref _phoneNumber, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Example: "12" fails because a length of 2 is not above 2; "123" passes if a country is
        /// set and it differs from _currentPhoneNumber.
        /// </summary>
        public bool IsValid => SelectedCountry != null && !String.IsNullOrEmpty(PhoneNumber) &&
                               PhoneNumber.Length > MinPhoneNumberLength &&
                               _currentPhoneNumber != PhoneNumber;

        public AsyncCommand SelectCountryCommand { get; }

        public AsyncCommand ChangePhoneNumberCommand { get; }

        public MvxCommand ClearPhoneNumberCommand { get; }

        public override void Prepare(string parameter)
        {
            _currentPhoneNumber = parameter;
            // Makes the stored number always begin with '+', so it can be prefix-matched against
            // the countries' Phone values.
            if (_currentPhoneNumber[0] != '+')
            {
                _currentPhoneNumber = $"+{_currentPhoneNumber}";
            }
        }

        public override Task Initialize()
        {
            var allCountries = _languageService.GetAllCountries();
            // Falls back to LT when the country manager reports the default CountryCode value;
            // either lookup gives null if no country has that code.
            SelectedCountry = _countryManager.CurrentCountry != default(CountryCode)
                ? allCountries.FirstOrDefault(c => c.Code == _countryManager.CurrentCountry.ToString())
                : allCountries.FirstOrDefault(c => c.Code == CountryCode.LT.ToString());

            // SelectedCountry may still be null here; GetCountryFromPhoneNumber checks for that
            // before using it.
            var result = GetCountryFromPhoneNumber(allCountries, SelectedCountry!);

            if (result != null)
            {
                SelectedCountry = result;
                // Strips as many leading characters as the dial code has, e.g. Phone "+370" and
                // "+37060000000" leave "60000000"; both fields get it, so IsValid stays false
                // until the user edits the number.
                PhoneNumber = _currentPhoneNumber = _currentPhoneNumber.Remove(0, SelectedCountry.Phone.Length);
            }

            return base.Initialize();
        }

        private async Task ChangePhoneNumberCommandBehaviour()
        {
            if (!IsValid)
                return;

            try
            {
                var dto = new ChangePhoneNumberDto()
                {
                    Phone = StringHelper.CleanNonDigits(SelectedCountry!.Phone + PhoneNumber!),
                };

                var result = await _userService.ChangePhoneNumber(dto);

                if (result.Success)
                {
                    // The verification screen receives the joined number without cleaning; it
                    // cleans it again itself when sending.
                    await Navigation.Navigate<PhoneNumberVerificationViewModel, PhoneNumberVerificationViewModel.NavParameter>(new (SelectedCountry!.Phone + PhoneNumber!));
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(result);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }

        private async Task SelectCountryCommandBehaviour()
        {
            // Subscribes before navigating so the selector's result message is caught; the token
            // is kept in NavigationResultMessageToken.
            NavigationResultMessageToken =
                CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(
                    OnSelectCountryNavigationResult);

            await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(
                new(ItemSelectItemType.PhoneCode,
                    GetItemsLoadFunction(),
                    string.Empty,
                    LanguageExtensions.GetTranslated("ItemSelectViewModel.HintSearchPhoneCode"),
                    string.Empty,
                    ClassName
                ));
        }

        private void OnSelectCountryNavigationResult(NavigationResultMessage<object> navigationResultMessage)
        {
            // Returns early when the base OnNavigationResultMessage check on NameFor fails;
            // ClassName was passed to the selector as the last argument.
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
                return;

            // Any parameter that is not a CountryModel is ignored and the country stays unchanged.
            if (navigationResultMessage.Parameter is CountryModel selectedCountry)
                SelectedCountry = selectedCountry;
        }

        private Func<Task<List<ItemCellViewModel>>> GetItemsLoadFunction()
        {
            return () =>
            {
                var items = new List<ItemCellViewModel>();
                foreach (var country in _languageService.GetAllCountries())
                {
                    var item = new ItemCellViewModel(country)
                    {
                        Title = $"{country.Name} ({country.Native})",
                        Subtitle = country.Phone,
                        MainImagePath = country.Icon,
                        IsSelected = String.Equals(country.Code, SelectedCountry?.Code,
                            StringComparison.InvariantCultureIgnoreCase)
                    };

                    item.SearchTerms.Add(country.Code);
                    item.SearchTerms.Add(country.Name);
                    item.SearchTerms.Add(country.Native);
                    item.SearchTerms.Add(country.Phone);
                    items.Add(item);
                }

                // The selected country comes first, since false sorts before true, then the rest
                // by title in invariant-culture order.
                items = items.OrderBy(x => !x.IsSelected).ThenBy(y => y.Title, StringComparer.InvariantCulture)
                    .ToList();
                items.Last().IsLast = true;

                return Task.FromResult(items);
            };
        }

        private void ClearPhoneNumberCommandBehaviour()
        {
            PhoneNumber = string.Empty;
        }

        private CountryModel? GetCountryFromPhoneNumber(List<CountryModel> countries, CountryModel selectedCountry)
        {
            // The preferred country wins when its code prefixes the number; otherwise the first
            // country in list order whose Phone prefixes it is taken, so an earlier, shorter code
            // can win over a longer one.
            if (selectedCountry != null && _currentPhoneNumber.StartsWith(selectedCountry.Phone))
            {
                return selectedCountry;
            }

            return countries.FirstOrDefault(x => _currentPhoneNumber.StartsWith(x.Phone));
        }
    }
}
