/*
 * Edits a postal address and either saves it to the user profile or hands it back to the caller as
 * a company address. Prepare takes the mode and any starting company address, and Initialize then
 * fills AddressData, from the profile service or from that address. The text properties read and
 * write straight through to AddressData and re-raise IsValid, so the save button follows each
 * edit. Choosing a country opens the item picker and waits on a messenger subscription for the
 * result. Saving either closes with a CompanyFullAddressDto or sends AddressData to the profile
 * service and publishes HomeAddressAddedMessage.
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
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using MvvmCross.Plugin.Messenger;
using StringComparer = System.StringComparer;

namespace MelriFen.Core.ViewModels.Profile.MyProfile
{
    public class AddAddressViewModel : BaseViewModel<AddAddressViewModel.NavParameter, CompanyFullAddressDto>
    {
        public class NavParameter : BaseNavParameter
        {
            /// <summary>
            /// The constructor always sets IsAddCompanyAddress to true, so any caller that passes
            /// this parameter gets company-address mode.
            /// </summary>
            public NavParameter(CompanyFullAddressDto companyFullAddressDto, string nameForNavResult) : base(nameForNavResult)
            {
                IsAddCompanyAddress = true;
                CompanyFullAddressDto = companyFullAddressDto;
            }

            public CompanyFullAddressDto CompanyFullAddressDto { get; }

            public bool IsAddCompanyAddress { get; }
        }

        private readonly IUserProfileService _userProfileService;
        private readonly ILanguageService _languageService;
        private readonly ICountryManager _countryManager;

        private bool _isLoading;
        /// <summary>
        /// Backing field for AddressData, which every text property, IsValid and the country logic
        /// read through, so it must not be null once the constructor has run.
        /// </summary>
        private AddressProfileDataDto _addressData;

        public AddAddressViewModel(IUserProfileService userProfileService, ILanguageService languageService, ICountryManager countryManager)
        {
            _userProfileService = userProfileService;
            _languageService = languageService;
            _countryManager = countryManager;

            UpdateAddressCommand = new AsyncCommand(UpdateAddressCommandBehaviour);
            SelectCountryCommand = new AsyncCommand(SelectCountryCommandBehaviour);

            // Starts with an empty DTO so the bound getters and IsValid have an object to read
            // before Initialize replaces it.
            AddressData = new AddressProfileDataDto();
        }

        public CompanyFullAddressDto CompanyFullAddressDto { get; set; }

        public bool IsAddCompanyAddress { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public AddressProfileDataDto AddressData
        {
            get => _addressData;
            // Replacing the whole DTO re-raises each derived property, because those properties
            // read through the object and get no change notice of their own.
            private set
            {
                SetProperty(ref _addressData, value);
                RaisePropertyChanged(nameof(Country));
                RaisePropertyChanged(nameof(Address));
                RaisePropertyChanged(nameof(City));
                RaisePropertyChanged(nameof(ZipCode));
                RaisePropertyChanged(nameof(AddressLineSecondary));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public AsyncCommand UpdateAddressCommand { get; }
        public AsyncCommand SelectCountryCommand { get; }

        public string Country
        {
            // Reading this can write to AddressData.Country, since GetCurrentCountry stores the
            // fallback code when none matches.
            get
            {
                var currentCountry = GetCurrentCountry();
                // Formats the country as "Name (Native)", the same format the picker rows use for
                // their titles.
                return $"{currentCountry.Name} ({currentCountry.Native})";
            }
        }

        public string Address
        {
            get => AddressData.StreetAddress;
            set
            {
                AddressData.StreetAddress = value;
                RaisePropertyChanged(nameof(Address));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string City
        {
            get => AddressData.City;
            set
            {
                AddressData.City = value;
                RaisePropertyChanged(nameof(City));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string ZipCode
        {
            get => AddressData.ZipCode;
            set
            {
                AddressData.ZipCode = value;
                RaisePropertyChanged(nameof(ZipCode));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string AddressLineSecondary
        {
            get => AddressData.AddressLineSecondary;
            set
            {
                AddressData.AddressLineSecondary = value;
                RaisePropertyChanged(nameof(AddressLineSecondary));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Recomputed on every read, so each setter that changes an input field must raise it by
        /// hand.
        /// </summary>
        public bool IsValid => IsAddressInputValid();

        /// <summary>
        /// Settable by the caller; ViewDestroy cancels it when the view finishes and the task has
        /// not yet completed.
        /// </summary>
        public System.Threading.Tasks.TaskCompletionSource<object> CloseCompletionSource { get; set; }

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            IsAddCompanyAddress = parameter.IsAddCompanyAddress;
            CompanyFullAddressDto = parameter.CompanyFullAddressDto;
        }

        public override async Task Initialize()
        {
            // Profile mode loads the address from the server. Company mode copies the passed
            // address, with nulls turned into empty strings so the trims in IsAddressInputValid
            // get strings. If no address was passed, the empty DTO from the constructor stays.
            if (!IsAddCompanyAddress)
            {
                await LoadAddressData();
            }
            else
            {
                if (CompanyFullAddressDto is not null)
                {
                    AddressData = new AddressProfileDataDto
                    {
                        City = CompanyFullAddressDto.City ?? string.Empty,
                        Country = CompanyFullAddressDto.Country ?? string.Empty,
                        ZipCode = CompanyFullAddressDto.ZipCode ?? string.Empty,
                        StreetAddress = CompanyFullAddressDto.StreetAddress ?? string.Empty,
                        AddressLineSecondary = CompanyFullAddressDto.AddressLine2 ?? string.Empty,
                    };
                }
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Cancels only a task that is still pending, so a result that is already set is not
            // overwritten when the view closes.
            if (viewFinishing
                && CloseCompletionSource is not null
                && !CloseCompletionSource.Task.IsCompleted
                && !CloseCompletionSource.Task.IsFaulted)
            {
                CloseCompletionSource?.TrySetCanceled();
            }

            base.ViewDestroy(viewFinishing);
        }

        protected override async Task BackCommandBehaviour()
            => await Navigation.Close(this);

        private bool IsAddressInputValid()
        {
            // City, street and zip must be non-blank after trimming. Country is only checked for
            // being non-empty, because it comes from the picker and not from typing.
            return !string.IsNullOrEmpty(AddressData?.City?.Trim())
                   && !string.IsNullOrEmpty(AddressData?.Country)
                   && !string.IsNullOrEmpty(AddressData?.StreetAddress?.Trim())
                   && !string.IsNullOrEmpty(AddressData?.ZipCode?.Trim());
        }

        public async Task LoadAddressData()
        {
            // If there is no network, the method returns early and skips the country default
            // below, so the Country text still fills in the fallback when it is read.
            IsLoading = true;

            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
                IsLoading = false;
                return;
            }

            var response = await _userProfileService.GetAddress();
            if (response.Success && response.Result != null)
            {
                // On failure the current AddressData is kept, which is the constructor's empty DTO
                // when no earlier load has succeeded.
                AddressData = response.Result;
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(response);
            }

            // if address data has no country code set get the current one
            if (string.IsNullOrEmpty(AddressData.Country))
            {
                // Calls GetCurrentCountry, which writes the fallback code itself, and assigns that
                // code again.
                AddressData.Country = GetCurrentCountry().Code;
            }

            IsLoading = false;
        }

        public async Task UpdateAddressCommandBehaviour()
        {
            if (!IsValid)
            {
                return;
            }

            // Street and second line are checked together against one limit. If Longest were 100,
            // a 60-character street with a 45-character second line gives 105 and is rejected. A
            // null part adds nothing to the concatenation.
            if ((Address + AddressLineSecondary).Length > FieldLengths.Longest)
            {
                await CommonService.NotificationService.ErrorAsync("AddAddressViewModel.LengthErrorTitle",
                    string.Format("AddAddressViewModel.LengthErrorDescription".GetTranslated(), FieldLengths.Longest));
                return;
            }

            if (IsAddCompanyAddress)
            {
                // In company mode nothing is sent to the server; the address goes back to the
                // caller as the navigation result.
                await CloseWithResult(new CompanyFullAddressDto
                {
                    City = AddressData.City,
                    Country = AddressData.Country,
                    ZipCode = AddressData.ZipCode,
                    StreetAddress = AddressData.StreetAddress,
                    AddressLine2 = AddressData.AddressLineSecondary
                });

                await Task.Delay(200);
            }
            else
            {
                var response = await _userProfileService.UpdateAddress(AddressData);

                if (!response.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
                else
                {
                    // Publishes the saved address only after the server reports success, so
                    // listeners never see data that was not stored.
                    CommonService.Messenger.Publish(new HomeAddressAddedMessage(this, AddressData));

                    await Navigation.Close(this);

                    await Task.Delay(200);
                }
            }
        }

        public async Task SelectCountryCommandBehaviour()
        {
            // The token goes into NavigationResultMessageToken, and the handler runs on a
            // thread-pool thread.
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(OnSelectCountryNavigationResult);

            await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(
                new ItemSelectViewModel.NavParameter(
                    ItemSelectItemType.PhoneCode,
                    GetItemsLoadFunction(),
                    string.Empty,
                    "ItemSelectViewModel.HintSearchCountry".GetTranslated(),
                    String.Empty,
                    ClassName));
        }

        /// <summary>
        /// Other screens' navigation results are skipped by the base name check. A result that is
        /// not a CountryModel leaves the address unchanged.
        /// </summary>
        void OnSelectCountryNavigationResult(NavigationResultMessage<object> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            var country = navigationResultMessage.Parameter as CountryModel;

            if (country != null)
            {
                // Only the code is stored, so Country and IsValid are raised here because
                // AddressData itself is not replaced.
                AddressData.Country = country.Code;
                RaisePropertyChanged(nameof(Country));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Builds the picker rows lazily, so they are created when the picker calls the function
        /// and the current selection is read at that moment.
        /// </summary>
        Func<Task<List<ItemCellViewModel>>> GetItemsLoadFunction()
        {
            return () =>
            {
                var result = new List<ItemCellViewModel>();
                var allCountries = _languageService.GetAllCountries();
                foreach (var cnt in allCountries)
                {
                    var itemCellVm = new ItemCellViewModel(cnt)
                    {
                        Title = $"{cnt.Name} ({cnt.Native})",
                        Subtitle = cnt.Phone,
                        MainImagePath = cnt.Icon,
                        IsSelected = string.Equals(cnt.Code, AddressData.Country, StringComparison.InvariantCultureIgnoreCase)
                    };
                    // Code, name, native name and phone code are all search terms, so the picker
                    // filter can match any of them.
                    itemCellVm.SearchTerms.Add(cnt.Code);
                    itemCellVm.SearchTerms.Add(cnt.Name);
                    itemCellVm.SearchTerms.Add(cnt.Native);
                    itemCellVm.SearchTerms.Add(cnt.Phone);
                    result.Add(itemCellVm);
                }

                // The sort key is !IsSelected, and false sorts before true, so the selected
                // country comes first and the rest follow by invariant-culture title.
                result = result
                    .OrderBy(x => !x.IsSelected)
                    .ThenBy(y => y.Title, StringComparer.InvariantCulture)
                    .ToList();

                // Marks the final row for the list's last-row styling. This expects at least one
                // country, because Last needs a non-empty list.
                result.Last().IsLast = true;

                return Task.FromResult(result);
            };
        }

        /// <summary>
        /// Finds the country for AddressData.Country, ignoring case. Otherwise it falls back to the
        /// country manager's current country, or "LT" when that is Unknown, and stores the fallback
        /// code in AddressData as a side effect.
        /// </summary>
        private CountryModel GetCurrentCountry()
        {
            var allCountries = _languageService.GetAllCountries();
            var current = string.IsNullOrEmpty(AddressData.Country)
                ? null
                : allCountries.SingleOrDefault(l => l.Code.ToLower() == AddressData.Country.ToLower());
            if (current is not null) return current;

            var defaultCountryCode = _countryManager.CurrentCountry == CountryCode.Unknown ?
                "LT" :
                _countryManager.CurrentCountry.ToString();
            // Unlike the lookup above, this match is exact, so the fallback code must match the
            // list's casing.
            var defaultCountry = allCountries.SingleOrDefault(c => c.Code == defaultCountryCode);
            AddressData.Country = defaultCountry.Code;
            return defaultCountry;
        }
    }
}
