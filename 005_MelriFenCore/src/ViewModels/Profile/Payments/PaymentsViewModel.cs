/*
 * Backs the payments screen: a wallet balance, the user's personal payment cards and the company
 * accounts the user can switch to. Initialize checks the network, subscribes to card-list updates,
 * then loads the wallet, the help article, the cards and the company accounts in sequence while
 * IsLoading is true; ViewDestroy removes the subscription. Card rows send taps to one handler that
 * deletes in edit mode and sets the default card otherwise. Adding a personal card registers it
 * with the card service, opens a web view with the returned payment link, and finishes
 * registration when that view reports success through the messenger.
 */
using MelriFen.Core.Enum;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc.Seb;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Core.ViewModels.Profile.WorkProfile;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.Intercom;
using MelriFen.Core.Services.Business.Wallet;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Profile.Payments;

public class PaymentsViewModel : BaseViewModel<PaymentsViewModel.NavParameter>
{
    private const string IconNameCardGray = "ico_card_gray";
    private const string IconNameCompanyAccountGray = "ico_company_account_gray";
    private const string IconNameCardHolderTypePersonalGray = "ico_personal_account_gray";
    private const string IconNameCardHolderTypeBusinessGray = "ico_business_payment_method_gray";

    /// <summary>
    /// Starts true, so the list notifications in the update methods are skipped during the first
    /// load until Initialize sets it to false.
    /// </summary>
    private bool _isLoading = true;
    private bool _isEditMode;
    private readonly ICountryManager _countryManager;
    private readonly ICreditCardService _creditCardService;
    private readonly ICustomerSupportProvider _customerSupportProvider;
    private readonly IPopoverService _popoverService;
    private readonly IUserInformationService _userInformationService;
    private readonly IUserService _userService;
    private readonly IStoryService _storyService;
    private readonly IWalletService _walletService;
    private MvxSubscriptionToken _updateCardListToken;
    private IntercomArticleDto _walletHelpArticle;

    public PaymentsViewModel(IWalletService walletService, ICreditCardService creditCardService,
        IUserInformationService userInformationService, IUserService userService,
        ICustomerSupportProvider customerSupportProvider, ICountryManager countryManager,
        IPopoverService popoverService, IStoryService storyService)
    {
        _countryManager = countryManager;
        _creditCardService = creditCardService;
        _customerSupportProvider = customerSupportProvider;
        _popoverService = popoverService;
        _userInformationService = userInformationService;
        _userService = userService;
        _storyService = storyService;
        _walletService = walletService;

        // Both lists are plain List<T>, which raises no change events, so updates are announced by
        // raising property changed on the list property itself.
        PersonalCards = new List<CreditCardItemViewModel>();
        CompanyAccounts = new List<SwitchUserItemViewModel>();

        // AddPaymentCardItem below reuses AddCardCommand, so the commands must be created before
        // that item.
        AddCardCommand = new AsyncCommand(AddCardCommandBehavior);
        ToggleEditModeCommand = new MvxCommand(ToggleEditModeCommandBehavior);
        OpenWalletHelpArticleCommand = new AsyncCommand(OpenWalletHelpArticleCommandBehavior);

        AddPaymentCardItem = new SwitchUserItemViewModel
        {
            ItemType = SwitchUserItemType.Create,
            TitleForCreate = "PaymentsViewModel.AddPaymentCardDashedItem".GetTranslated(),
            CustomIcon = IconNameCardGray,
            ItemCommand = AddCardCommand,
        };
    }

    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

    /// <summary>
    /// The screen counts as a root only on Android.
    /// </summary>
    public override bool IsRoot => IsAndroid;
    
    public string WalletBalanceFormatted { get; private set; } = string.Empty;

    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }

    public bool IsEditMode
    {
        get => _isEditMode;
        private set => SetProperty(ref _isEditMode, value);
    }

    public bool IsWalletVisible { get; private set; }

    public bool IsHiddenCompanyAccountsMode { get; private set; }

    public SwitchUserItemViewModel AddPaymentCardItem { get; }

    public List<CreditCardItemViewModel> PersonalCards { get; }

    public List<SwitchUserItemViewModel> CompanyAccounts { get; }

    public MvxCommand ToggleEditModeCommand { get; }

    public AsyncCommand AddCardCommand { get; }

    public AsyncCommand OpenWalletHelpArticleCommand { get; }

    /// <summary>
    /// The parameter is dereferenced directly, so navigating here needs a NavParameter instance.
    /// </summary>
    public override void Prepare(NavParameter parameter)
    {
        IsHiddenCompanyAccountsMode = parameter.IsHiddenCompanyAccountsMode;
    }

    public override async Task Initialize()
    {
        // Without network the screen shows a notice and stays in its loading state; no
        // subscription is made, which is why ViewDestroy checks the token for null.
        if (!NetworkService.IsNetworkAvailable)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            return;
        }

        // The strong reference keeps this handler alive until ViewDestroy unsubscribes; each
        // CardListUpdatedMessage rebuilds PersonalCards on the main thread.
        _updateCardListToken = CommonService.Messenger.SubscribeOnMainThread<CardListUpdatedMessage>(async _ => await UpdateCardsList(), MvxReference.Strong);

        IsLoading = true;
        // The steps run one after another, and the list updates here skip their own notifications
        // because IsLoading is still true.
        await UpdateWallet();
        await LoadWalletArticle();
        await UpdateCardsList();
        await UpdateCompanyAccounts();
        IsLoading = false;
        await base.Initialize();
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        if (_updateCardListToken is not null)
        {
            CommonService.Messenger.Unsubscribe<CardListUpdatedMessage>(_updateCardListToken);
        }
        base.ViewDestroy(viewFinishing);
    }

    private async Task UpdateWallet()
    {
        var event_loggingResponse = await _walletService.GetWalletAsync();
        if (event_loggingResponse.Success && event_loggingResponse.Result != null)
        {
            // The wallet shows only for a positive balance; a failed or empty response leaves both
            // properties at their defaults, hidden and empty text.
            IsWalletVisible = event_loggingResponse.Result.CurrentAmount > 0;
            // F2 gives two decimals in the current culture, e.g. 12.5 becomes 12.50 followed by
            // the current country's currency symbol.
            WalletBalanceFormatted = $"{event_loggingResponse.Result.CurrentAmount:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
        }
    }

    private async Task LoadWalletArticle()
    {
        // Only the first returned article is kept; a null or empty result leaves
        // _walletHelpArticle null, and the help command handles that case.
        var faqItems = await _userInformationService.GetHelpArticles(ArticlesLocation.Wallet);
        if (faqItems != null && faqItems.Any())
        {
            _walletHelpArticle = faqItems[0];
        }
    }

    private async Task UpdateCardsList()
    {
        // The list is rebuilt from the card service's current cards rather than fetched here, and
        // Clear drops the old rows together with their handlers.
        PersonalCards.Clear();
        foreach (var creditCardDto in _creditCardService.CreditCards)
        {
            var creditCardViewModel = new CreditCardItemViewModel(creditCardDto);
            // Each row gets its own handler: in edit mode a tap starts deletion of the card by its
            // id, otherwise the tapped row becomes the default card.
            creditCardViewModel.ItemClick += async (sender, cardId) =>
            {
                if (IsEditMode)
                {
                    await DeleteCard(cardId);
                }
                else
                {
                    if (sender is CreditCardItemViewModel item)
                    {
                        await SetDefaultCard(item);
                    }
                }
            };
            PersonalCards.Add(creditCardViewModel);
        }

        // During the first load the notification is skipped; later rebuilds triggered by the
        // messenger raise it so bindings re-read the list.
        if (!IsLoading)
        {
            await RaisePropertyChanged(nameof(PersonalCards));
        }
    }

    private async Task UpdateCompanyAccounts()
    {
        var accountResponse = await _userService.GetAccountInfo();

        // A null or empty result adds nothing, not even the create row below, and raises no
        // notification.
        if (accountResponse.Result?.Any() ?? false)
        {
            // Only company entries become rows, and each row's command captures the row itself so
            // the login uses that row's email.
            foreach (var updateAccountsItem in accountResponse.Result.Where(x => x.IsCompany))
            {
                var companyAccountItemViewModel = new SwitchUserItemViewModel
                {
                    ItemType = SwitchUserItemType.Company,
                    CompanyName = updateAccountsItem.CompanyName,
                    Email = updateAccountsItem.Email ?? string.Empty,
                    ForceShowChevronForNonCreate = true,
                };

                companyAccountItemViewModel.ItemCommand = new AsyncCommand(async () =>
                {
                    await SwitchAccountCommandBehavior(companyAccountItemViewModel);
                });

                CompanyAccounts.Add(companyAccountItemViewModel);
            }

            // Add item to register a new company account.
            if (CompanyAccounts.Count == 0)
            {
                // The create row is added only when the result held no company entries, so it
                // never appears beside real accounts.
                CompanyAccounts.Add(new SwitchUserItemViewModel
                {
                    ItemType = SwitchUserItemType.Create,
                    TitleForCreate = "PaymentsViewModel.CreateCompanyAccountDashedItem".GetTranslated(),
                    CustomIcon = IconNameCompanyAccountGray,
                    ItemCommand = new AsyncCommand(CreateCompanyAccountCommandBehaviour),
                });
            }

            if (!IsLoading)
            {
                await RaisePropertyChanged(nameof(CompanyAccounts));
            }
        }
    }

    private async Task SwitchAccountCommandBehavior(SwitchUserItemViewModel itemViewModel)
    {
        // The row's loading state covers only the login call and is cleared whether the login
        // succeeds or fails.
        itemViewModel.IsLoading = true;

        var response = await CommonService.AuthorizeService.LoginAsync(itemViewModel.Email);

        itemViewModel.IsLoading = false;

        if (response.Success)
        {
            // The socket client is resolved from the container and disconnected if present;
            // otherwise a completed task is awaited.
            await (Mvx.IoCProvider?.Resolve<IWebSocketClient>()?.Disconnect() ?? Task.CompletedTask);
            EventTracker.AccountSwitched();
            // This screen closes before the main view switches to the map tab and the passcode
            // view opens for the new login.
            await Navigation.Close(this);
            MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map);
            Mvx.IoCProvider?.Resolve<IPasscodeService>()?.OpenPasscodeView(true, false);
        }
        else
        {
            await CommonService.NotificationService.ErrorAsync(response);
        }
    }

    private void ToggleEditModeCommandBehavior()
    {
        // Flips the mode and pushes it into every card row so the rows match the screen.
        IsEditMode = !IsEditMode;
        foreach (var creditCardItemViewModel in PersonalCards)
        {
            creditCardItemViewModel.IsEditMode = IsEditMode;
        }
    }

    private async Task OpenWalletHelpArticleCommandBehavior()
    {
        // A story is shown only for a non-null, non-zero story id; otherwise the support article
        // id is opened, falling back to an empty id when no article was loaded.
        if (_walletHelpArticle?.AppStoryId != null && _walletHelpArticle.AppStoryId != 0)
        {
            await _storyService.Show(StoryCaller.PaymentsHelp, _walletHelpArticle.AppStoryId.Value);
        }
        else
        {
            _customerSupportProvider.OpenArticle(_walletHelpArticle?.ArticleId ?? string.Empty);
        }

        await Task.Delay(500); // just for more smooth control UI update after Web view dismiss
    }

    private async Task AddCardCommandBehavior()
    {
        var selectedItemIndex = await _popoverService
            .ShowItemsPopover<ListRoundedMultilineItemViewModel>(
                "PaymentsViewModel.AddCardPopoverTitle".GetTranslated(),
                string.Empty,
                GetCardHolderTypeItems());

        // Null means the popover closed without a choice.
        if (selectedItemIndex is null)
        {
            return;
        }

        // The indexes follow the order in GetCardHolderTypeItems: 0 is the personal item and 1 the
        // business item; any other index does nothing.
        switch (selectedItemIndex)
        {
            // Personal
            case 0:
                await AddPersonalPaymentCard();
                break;

            // Business
            case 1:
                await Navigation.Navigate<WorkProfileOnboardingViewModel>();
                break;
        }
    }

    private async Task CreateCompanyAccountCommandBehaviour()
    {
        // Countries without a mapped page give an empty string, which is logged and reported as an
        // unknown error instead of opening a browser.
        var url = GetRegisterCompanyUrl();
        if (string.IsNullOrEmpty(url))
        {
            Utils.Logger.Error("Register company Url is null", callerName: nameof(CreateCompanyAccountCommandBehaviour));
            await CommonService.NotificationService.UnknownErrorAsync(nameof(CreateCompanyAccountCommandBehaviour));
            return;
        }
        // External mode opens the system browser rather than an in-app view.
        await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(url, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
    }

    private async Task AddPersonalPaymentCard()
    {
        var response = await _creditCardService.RegisterSebCardAsync();
        // Both success and a non-empty uid are required, because the uid is what finishes
        // registration later.
        if (response.Success && !string.IsNullOrEmpty(response.Result?.Uid))
        {
            // The subscription is stored in the base-class token and is made before navigating, so
            // a result sent when the web view closes reaches the handler, which captures the uid
            // for the finishing call.
            NavigationResultMessageToken =
                CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg =>
                    await OnSebNavigationResultMessage(msg, response.Result.Uid));
            await Navigation.Navigate<SebWebViewModel, SebWebViewModel.NavParameter>(
                new SebWebViewModel.NavParameter(response.Result.PaymentLink, ClassName));
        }
        else
        {
            await CommonService.NotificationService.ErrorAsync(response);
        }
    }
    
    private async Task OnSebNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage, string uid)
    {
        // Messages that the base check rejects by NameFor are ignored.
        if (!OnNavigationResultMessage(navigationResultMessage.NameFor)) return;

        // Only a true result finishes registration; false does nothing and shows no error.
        if (navigationResultMessage.Parameter)
        {
            var responseMessage = await _creditCardService.FinishSebCardAsync(uid);
            if (!responseMessage.Success)
            {
                await CommonService.NotificationService.ErrorAsync(responseMessage);
            }
        }
    }

    private async Task SetDefaultCard(CreditCardItemViewModel creditCard)
    {
        // This is checked before any local change, so an offline tap leaves the current default
        // untouched.
        if (!NetworkService.IsNetworkAvailable)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            return;
        }
        
        // Tapping the current default does nothing.
        if (creditCard.IsDefault)
            return;

        // The flags change locally before the server call, so the rows update at once; ToList here
        // only supplies ForEach.
        PersonalCards.ToList().ForEach(a => a.IsDefault = false);
        creditCard.IsDefault = true;

        var result = await _creditCardService.SetAsDefault(creditCard.Id);
        if (!result.Success)
        {
            // On failure the service's card list is reloaded and the error is shown.
            await _creditCardService.UpdateCreditCardList();
            await CommonService.NotificationService.ErrorAsync(result);
        }
    }

    private async Task DeleteCard(int id)
    {
        var popover = ViewModelLoader.Load<DeletePaymentCardPopoverViewModel>();
        popover.SetCardId(id);
        // The popover gets the card id and returns a bool; true toggles edit mode off, because
        // DeleteCard is reached only while edit mode is on.
        var result = await _popoverService.ShowFloatingStatefulPopover(popover);
        if (result)
        {
            ToggleEditModeCommandBehavior();
        }
    }

    private string GetRegisterCompanyUrl()
    {
        // Each supported country has a page in its local language, picked only when the UI culture
        // name matches that language exactly, and an English page otherwise; e.g. EE with en-US
        // gives the English page.
        return _countryManager.CurrentCountry switch
        {
            CountryCode.LT => CultureInfo.CurrentUICulture.ToString() == "lt-LT" ?
                "https://carsharing-lt.example/lt/verslo-klientai/" :
                "https://carsharing-lt.example/en/business/",
            CountryCode.LV => CultureInfo.CurrentUICulture.ToString() == "lv-LV" ?
                "https://carsharing-lv.example/lv/biznesam/" :
                "https://carsharing-lv.example/en/business/",
            CountryCode.EE => CultureInfo.CurrentUICulture.ToString() == "et-EE" ?
                "https://carsharing-ee.example/ee/ariklient/" :
                "https://carsharing-ee.example/en/business/",
            _ => string.Empty
        };
    }

    /// <summary>
    /// The order of this list defines the indexes that AddCardCommandBehavior switches on.
    /// </summary>
    private static List<ListRoundedMultilineItemViewModel> GetCardHolderTypeItems()
    {
        return new List<ListRoundedMultilineItemViewModel>
        {
            new()
            {
                Title = "PaymentsViewModel.AddPersonalCardItemTitle".GetTranslated(),
                Subtitle = "PaymentsViewModel.AddPersonalCardItemSubtitle".GetTranslated(),
                LeftIconName = IconNameCardHolderTypePersonalGray,
            },
            new()
            {
                Title = "PaymentsViewModel.AddBusinessCardItemTitle".GetTranslated(),
                Subtitle = "PaymentsViewModel.AddBusinessCardItemSubtitle".GetTranslated(),
                LeftIconName = IconNameCardHolderTypeBusinessGray,
            },
        };
    }

    public class NavParameter
    {
        public NavParameter(bool isIsHiddenCompanyAccountsMode)
        {
            IsHiddenCompanyAccountsMode = isIsHiddenCompanyAccountsMode;
        }

        public bool IsHiddenCompanyAccountsMode { get; }
    }
}
