/*
 * Collects the company details for a work profile and then starts the card registration flow.
 * Typing in the search box triggers a debounced company lookup; choosing a suggestion fills the
 * code, name, email, VAT code and address. The address can also be edited on a separate screen
 * whose result comes back through the messenger. Each setter re-raises `IsValid`, which combines
 * required fields with checks against `ForeignSymbols`. Continue registers a card and opens a web
 * view; when that view reports success, the collected company data is sent to finish the
 * registration and the screen goes back.
 */
using System.Text;
using System.Text.RegularExpressions;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.ViewModels.Misc.Seb;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.WorkProfile;

public class WorkProfileAddCompanyViewModel : BaseViewModel
{
    /// <summary>
    /// A negated character class: a match means the text contains at least one character outside
    /// the listed letters, digits, spaces and punctuation. Company name and formatted address are
    /// invalid when it matches.
    /// </summary>
    public const string ForeignSymbols = @"[^0-9a-zA-ZąčęėįšųūžĄČĘĖĮŠŲŪŽāēģīķļņĀĒĢĪĶĻŅõäöüÕÄÖÜ \-.,!#$%&\'*+/=?^_`{|}~+\)*|""\[\]\\\;”“’„\u2019\u2018\r\n]";
    
    private readonly ISearchApi _searchApi;
    private readonly ILanguageService _languageService;
    private readonly ICreditCardService _creditCardService;
    /// <summary>
    /// Searches shorter than this send no request; a shorter non-empty text keeps the current list.
    /// </summary>
    private const int MinimumTextQueryLengthForLoading = 6;
    private int? _companyId;
    private string? _companyCode;
    private string? _companyName;
    private string? _companyVATCode;
    private string _suggestionSearchText;
    private string? _fullAddressFormatted;
    private CompanyFullAddressDto? _companyFullAddressDto;
    private List<CompanySearchDto> _suggestions;
    /// <summary>
    /// Holds the token source of the lookup in progress; every new keystroke cancels and discards
    /// it before a new one is made.
    /// </summary>
    private CancellationTokenSource _suggestionsCts;
    private string? _companyEmail;
    private bool _isLoading;
    private bool _isCompanyNameValid = true;
    private bool _isCompanyFullAddressValid = true;

    public WorkProfileAddCompanyViewModel(ICreditCardService creditCardService, ISearchApi searchApi,
        ILanguageService languageService)
    {
        _searchApi = searchApi;
        _languageService = languageService;
        _creditCardService = creditCardService;

        ContinueCommand = new AsyncCommand(ContinueCommandBehavior);
        ClearSuggestionsCommand = new MvxCommand(ClearSuggestionsCommandBehavior);
        SelectCompanyCodeCommand = new MvxCommand<CompanySearchDto>(SelectCompanyCodeCommandBehavior);
        OpenAddressViewCommand = new AsyncCommand(OpenAddressViewCommandBehavior);
    }

    public CompanyFullAddressDto? CompanyFullAddressDto
    {
        get => _companyFullAddressDto;
        set
        {
            // A null value is ignored, so the previous address stays, for example when the address
            // screen returns nothing.
            if (value == null)
            {
                return;
            }

            _companyFullAddressDto = value;
            // Setting `FullAddressFormatted` also recomputes `IsCompanyFullAddressValid`, so the
            // address is validated on every assignment here.
            FullAddressFormatted = GetFullAddressFormatted(_companyFullAddressDto);
            RaisePropertyChanged(nameof(IsValid));
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        private set
        {
            SetProperty(ref _isLoading, value);
            // `IsNotLoading` has no backing field and is raised by hand to stay in step with
            // `IsLoading`.
            RaisePropertyChanged(nameof(IsNotLoading));
        }
    }

    public bool IsNotLoading => !_isLoading;

    public bool IsCompanyNameValid
    {
        get => _isCompanyNameValid;
        set => SetProperty(ref _isCompanyNameValid, value);
    }

    public bool IsCompanyFullAddressValid
    {
        get => _isCompanyFullAddressValid;
        set => SetProperty(ref _isCompanyFullAddressValid, value);
    }

    public string? FullAddressFormatted
    {
        get => _fullAddressFormatted;
        set
        {
            SetProperty(ref _fullAddressFormatted, value);

            // The address is valid only if its formatted text has no foreign symbols and country,
            // city, street and zip code are all filled.
            IsCompanyFullAddressValid =
                !Regex.IsMatch(value ?? string.Empty, ForeignSymbols)
                && IsAddressPropertiesFilled();
        }
    }

    public int? CompanyId
    {
        get => _companyId;
        set => SetProperty(ref _companyId, value);
    }

    public string? CompanyCode
    {
        get => _companyCode;
        set
        {
            SetProperty(ref _companyCode, value);
            RaisePropertyChanged(nameof(IsValid));
        }
    }

    public string? CompanyVATCode
    {
        get => _companyVATCode;
        set
        {
            SetProperty(ref _companyVATCode, value);
            RaisePropertyChanged(nameof(IsValid));
        }
    }

    public string? CompanyName
    {
        get => _companyName;
        set
        {
            SetProperty(ref _companyName, value);
            IsCompanyNameValid = !Regex.IsMatch(value ?? string.Empty, ForeignSymbols);
            RaisePropertyChanged(nameof(IsValid));
        }
    }

    public string? CompanyEmail
    {
        get => _companyEmail;
        set
        {
            SetProperty(ref _companyEmail, value);
            RaisePropertyChanged(nameof(IsValid));
        }
    }

    /// <summary>
    /// `CompanyId` and the VAT code are not required. A name or email made only of spaces fails
    /// because it is trimmed before the check.
    /// </summary>
    public bool IsValid
    {
        get
        {
            return IsAddressPropertiesFilled() && IsCompanyNameValid && IsCompanyFullAddressValid
                   && !string.IsNullOrEmpty(CompanyCode)
                   && !string.IsNullOrEmpty(CompanyName?.Trim())
                   && !string.IsNullOrEmpty(CompanyEmail?.Trim());
        }
    }

    public AsyncCommand ContinueCommand { get; private set; }
    public MvxCommand<CompanySearchDto> SelectCompanyCodeCommand { get; set; }
    public MvxCommand ClearSuggestionsCommand { get; set; }
    public AsyncCommand OpenAddressViewCommand { get; set; }

    /// <summary>
    /// The setter starts the lookup without waiting for it, so typing is never blocked by the
    /// network.
    /// </summary>
    public string SuggestionSearchText
    {
        get => _suggestionSearchText;
        set
        {
            _suggestionSearchText = value;
            SuggestionTextChanged(value);
            RaisePropertyChanged(nameof(SuggestionSearchText));
        }
    }

    public List<CompanySearchDto> Suggestions
    {
        get => _suggestions;
        set
        {
            _suggestions = value;
            RaisePropertyChanged(nameof(Suggestions));
        }
    }

    /// <summary>
    /// Any earlier lookup is cancelled first. Clearing the text empties the list. Example: "12345"
    /// sends nothing, while "123456" starts a lookup.
    /// </summary>
    private async Task SuggestionTextChanged(string searchText)
    {
        _suggestionsCts?.Cancel();
        _suggestionsCts?.Dispose();
        _suggestionsCts = null;
        
        if (string.IsNullOrEmpty(searchText))
        {
            Suggestions = new List<CompanySearchDto>();
            return;
        }

        if (searchText.Length < MinimumTextQueryLengthForLoading)
        {
            return;
        }

        await GetSuggestions(searchText);
    }

    /// <summary>
    /// The 500 ms delay works as a debounce. If another keystroke cancels the token during the
    /// delay, `Task.Delay` throws `OperationCanceledException`, which the catch below absorbs.
    /// </summary>
    private async Task GetSuggestions(string searchText)
    {
        if (!NetworkService.IsNetworkAvailable)
        {
            await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
            return;
        }

        try
        {
            _suggestionsCts = new CancellationTokenSource();
            var token = _suggestionsCts.Token;

            // The list is emptied while waiting so stale suggestions for the older text are not
            // shown.
            Suggestions = new List<CompanySearchDto>();
            await Task.Delay(500, token); // Debounce delay
            if (!token.IsCancellationRequested)
            {
                ApiResponse<List<CompanySearchDto>> response = await _searchApi.GetCompanies(searchText);
                // A reply that arrives after a newer keystroke is dropped here instead of
                // replacing newer results.
                token.ThrowIfCancellationRequested();

                if (response.Success)
                {
                    Suggestions = response.Result;
                }

                _suggestionsCts?.Cancel();
                _suggestionsCts?.Dispose();
                _suggestionsCts = null;
            }

            if (Suggestions.Count == 0)
            {
                // With no matches, the typed text is offered as the only entry, so the user can
                // still pick it as a company code.
                Suggestions = new List<CompanySearchDto> { new CompanySearchDto { CompanyCode = searchText } };
            }

            if (Suggestions != null && Suggestions.Any())
            {
                // The final entry is flagged so the view can style the last row differently.
                Suggestions.Last().IsLast = true;
            }
        }
        catch (OperationCanceledException)
        {
            Console.WriteLine("Process cancelled");
        }
    }

    /// <summary>
    /// The address is assigned last, through the property, so formatting and address validation run
    /// with the other fields already set.
    /// </summary>
    private void SelectCompanyCodeCommandBehavior(CompanySearchDto? selectedCompany)
    {
        if (selectedCompany != null)
        {
            CompanyId = selectedCompany.Id;
            CompanyCode = selectedCompany.CompanyCode;
            CompanyName = selectedCompany.CompanyName;
            CompanyEmail = selectedCompany.CompanyEmail;
            CompanyVATCode = selectedCompany.CompanyVATCode;
            CompanyFullAddressDto = new CompanyFullAddressDto
            {
                StreetAddress = selectedCompany.CompanyAddress,
                AddressLine2 = selectedCompany.CompanyAddress2,
                City = selectedCompany.CompanyCity,
                Country = selectedCompany.CompanyCountry,
                ZipCode = selectedCompany.CompanyZipCode
            };
        }

        // Writing the backing field, rather than the property, updates the box without starting a
        // new lookup.
        _suggestionSearchText = selectedCompany?.CompanyCode ?? null;
        RaisePropertyChanged(nameof(SuggestionSearchText));
    }

    public void ClearSuggestionsCommandBehavior()
    {
        Suggestions = new List<CompanySearchDto>();
        // Setting the property to an empty string goes through `SuggestionTextChanged`, which
        // cancels any lookup and empties the list.
        SuggestionSearchText = "";
        _suggestionsCts?.Cancel();
        _suggestionsCts?.Dispose();
        _suggestionsCts = null;
    }

    /// <summary>
    /// Nothing happens while `IsValid` is false.
    /// </summary>
    private async Task ContinueCommandBehavior()
    {
        if (!IsValid)
        {
            return;
        }

        IsLoading = true;

        try
        {
            var paymentMethodInfoResponse = await _creditCardService.RegisterSebCardAsync();

            if (paymentMethodInfoResponse.Success)
            {
                // The registration uid is captured for the result handler. `IsLoading` stays true
                // while the web view is open and is reset by that handler or on error.
                NavigationResultMessageToken =
                    CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(
                        async msg => await OnSebNavigationResultMessage(
                            msg,
                            paymentMethodInfoResponse.Result.Uid
                        )
                    );
                await Navigation.Navigate<SebWebViewModel, SebWebViewModel.NavParameter>(
                    new SebWebViewModel.NavParameter(paymentMethodInfoResponse.Result.PaymentLink, ClassName)
                );
                return;
            }

            IsLoading = false;
            await CommonService.NotificationService.ErrorAsync(paymentMethodInfoResponse);
        }
        catch (Exception e)
        {
            Utils.Logger.Error(e);
            IsLoading = false;
            await CommonService.NotificationService.UnknownErrorAsync();
        }
    }

    private async Task OpenAddressViewCommandBehavior()
    {
        NavigationResultMessageToken =
            CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<CompanyFullAddressDto>>(
                msg => { CompanyFullAddressDto = msg.Parameter; }
            );

        // The current address is passed in the navigation parameter; the result arrives through
        // the subscription above and goes through the null-ignoring setter.
        await Navigation.Navigate<AddAddressViewModel, AddAddressViewModel.NavParameter>(
            new AddAddressViewModel.NavParameter(CompanyFullAddressDto, ClassName)
        );
    }

    private async Task OnSebNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage, string uid)
    {
        // Returns early when the base-class `OnNavigationResultMessage` check on `NameFor` fails,
        // leaving this screen unchanged.
        if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
        {
            return;
        }

        // Only a true result finishes the registration; anything else just stops the loading
        // state.
        if (navigationResultMessage?.Parameter == true)
        {
            IsLoading = true;

            try
            {
                var finishBusinessCardResponse = await _creditCardService.FinishSebCardAsync(
                    uid,
                    CompanyFullAddressDto,
                    _companyId,
                    _companyCode,
                    _companyName,
                    _companyVATCode,
                    _companyEmail);

                if (!finishBusinessCardResponse.Success)
                {
                    // The `CannotChangeToBusinessCardWhileReserved` error is not shown and falls
                    // through to closing the screen like a success.
                    if (finishBusinessCardResponse.MessageKey != ApiMessageKey.CannotChangeToBusinessCardWhileReserved.ToString())
                    {
                        IsLoading = false;
                        await CommonService.NotificationService.ErrorAsync(finishBusinessCardResponse);
                        return;
                    }
                }

                // On Android the close behaviour is set to stay open before going back; other
                // platforms use the normal close.
                CloseBehaviour = IsAndroid ? CloseBehaviourEnum.StayOpen : CloseBehaviourEnum.Normal;
                await BackCommandBehaviour();
            }
            catch (Exception e)
            {
                Utils.Logger.Error(e);
                IsLoading = false;
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }
        else
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Street and second line are joined by ", ", and city, zip code and country each follow a
    /// comma and a new line. For example, street "Main 1", city "Town", zip "12345" and a country
    /// code give "Main 1,", "Town,", "12345," and the country's native name on separate lines.
    /// Empty parts are skipped, and a null address gives an empty string.
    /// </summary>
    private string? GetFullAddressFormatted(CompanyFullAddressDto? companyFullAddressDto)
    {
        if (companyFullAddressDto == null)
        {
            return string.Empty;
        }

        StringBuilder fullAddress = new StringBuilder();
        fullAddress.Append(string.IsNullOrEmpty(companyFullAddressDto.StreetAddress)
            ? string.Empty
            : companyFullAddressDto.StreetAddress);

        if (!string.IsNullOrEmpty(companyFullAddressDto.AddressLine2))
        {
            fullAddress.Append(fullAddress.Length > 0
                ? ", " + companyFullAddressDto.AddressLine2
                : companyFullAddressDto.AddressLine2);
        }

        if (!string.IsNullOrEmpty(companyFullAddressDto.City))
        {
            fullAddress.Append(fullAddress.Length > 0
                ? "," + Environment.NewLine + companyFullAddressDto.City
                : companyFullAddressDto.City);
        }

        if (!string.IsNullOrEmpty(companyFullAddressDto.ZipCode))
        {
            fullAddress.Append(fullAddress.Length > 0
                ? "," + Environment.NewLine + companyFullAddressDto.ZipCode
                : companyFullAddressDto.ZipCode);
        }

        if (!string.IsNullOrEmpty(companyFullAddressDto.Country))
        {
            fullAddress.Append(fullAddress.Length > 0
                ? "," + Environment.NewLine + GetCountryNativeName(companyFullAddressDto.Country)
                : GetCountryNativeName(companyFullAddressDto.Country));
        }

        return fullAddress.ToString();
    }

    /// <summary>
    /// Country codes are matched ignoring case; an unknown code is shown as the code itself.
    /// </summary>
    private string GetCountryNativeName(string countryCode)
    {
        return _languageService.GetAllCountries()
            .FirstOrDefault(x => string.Equals(
                    x.Code,
                    countryCode,
                    StringComparison.CurrentCultureIgnoreCase
                )
            )?.Native ?? countryCode;
    }

    /// <summary>
    /// These are the four required address parts; `AddressLine2` is optional.
    /// </summary>
    private bool IsAddressPropertiesFilled()
    {
        return !string.IsNullOrEmpty(CompanyFullAddressDto?.Country)
               && !string.IsNullOrEmpty(CompanyFullAddressDto?.City)
               && !string.IsNullOrEmpty(CompanyFullAddressDto?.StreetAddress)
               && !string.IsNullOrEmpty(CompanyFullAddressDto?.ZipCode);
    }
}
