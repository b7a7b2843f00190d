/*
 * Backs a pricing footer that shows the user's default payment card, company name and an action
 * button whose title the host sets. CreditCard mirrors the credit card service's
 * DefaultCreditCard. Initialize sets it first, and messenger subscriptions made in the constructor
 * refresh it on card, asset and profile messages until ViewDestroy disposes them. The host
 * supplies the button titles and wide mode through the Set methods. Tapping the card area opens
 * the switch-user popover for company profiles and the payments screen for everyone else.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Plugin.Messenger;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Core.ViewModels.Misc;

public class PricingFooterViewModel : BaseViewModel
{
    private const string IconNameAddCard = "ico_add_card_asset_drawer";
    private const string IconNameCardHolderBusiness = "business_card";
    private const string IconNameCardHolderPersonal = "personal_card";
    private const string IconNameCardHolderCompany = "ico_company_account";
    
    private readonly IUserProfileService _userProfileService;
    private readonly ICreditCardService _creditCardService;
    /// <summary>
    /// Subscribed with strong references, so these handlers stay alive until ViewDestroy disposes
    /// the tokens.
    /// </summary>
    private readonly MvxSubscriptionToken _languageChangedMessageToken;
    private readonly MvxSubscriptionToken _profileDataUpdatedMessageToken;
    private readonly MvxSubscriptionToken _assetSelectedMessageMessageToken;
    private readonly MvxSubscriptionToken _defaultCardChangedMessageToken;
    private readonly MvxSubscriptionToken _cardListUpdatedMessageToken;
    private bool _isWideButtonMode;
    private CreditCardItemViewModel _creditCard;
    private string _buttonTitleRegular = string.Empty;
    private string _buttonTitleWide = string.Empty;
    /// <summary>
    /// Holds one switch-user subscription at a time. Each tap replaces it, and
    /// OnSwitchUserActionMessage disposes it after the first message it handles.
    /// </summary>
    private MvxSubscriptionToken _switchUserToken;
    private bool _isEnabled = true;

    public PricingFooterViewModel(
        IUserProfileService userProfileService,
        ICreditCardService creditCardService)
    {
        _userProfileService = userProfileService;
        _creditCardService = creditCardService;

        OpenPaymentCardsCommand = new AsyncCommand(OpenPaymentCardsCommandBehaviour);

        _languageChangedMessageToken = CommonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChangedMessage, MvxReference.Strong);
        _profileDataUpdatedMessageToken = CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdatedMessage, MvxReference.Strong);
        _assetSelectedMessageMessageToken = CommonService.Messenger.Subscribe<AssetSelectedMessage>(OnAssetSelectedMessage, MvxReference.Strong);
        // Both card messages rebuild the item from DefaultCreditCard, and the CreditCard setter
        // drops it when the Id is unchanged. If the default stays card 5, nothing is raised. If it
        // becomes card 7 or null, the new value is set and raised.
        _defaultCardChangedMessageToken = CommonService.Messenger.Subscribe<DefaultCardChangedMessage>(_ => { CreditCard = creditCardService.DefaultCreditCard == null ? null : new CreditCardItemViewModel(creditCardService.DefaultCreditCard); }, MvxReference.Strong);
        _cardListUpdatedMessageToken = CommonService.Messenger.Subscribe<CardListUpdatedMessage>(_ => { CreditCard = creditCardService.DefaultCreditCard == null ? null : new CreditCardItemViewModel(creditCardService.DefaultCreditCard); }, MvxReference.Strong);
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        CreditCard = _creditCardService.DefaultCreditCard == null ? null : new CreditCardItemViewModel(_creditCardService.DefaultCreditCard);
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        _languageChangedMessageToken?.Dispose();
        _profileDataUpdatedMessageToken?.Dispose();
        _assetSelectedMessageMessageToken?.Dispose();
        _defaultCardChangedMessageToken?.Dispose();
        _cardListUpdatedMessageToken?.Dispose();
        base.ViewDestroy(viewFinishing);
    }

    public CreditCardItemViewModel CreditCard
    {
        get => _creditCard;
        set
        {
            // A new wrapper with the same Id as the current card is dropped so it does not notify
            // again. Any assignment where either side is null, null to null included, is still
            // stored and raised.
            if (_creditCard != null && value != null && _creditCard.Id == value.Id)
            {
                return;
            }
            _creditCard = value;
            RaisePropertyChanged(() => CreditCard);
        }
    }

    public bool IsCompany => _userProfileService.ProfileData?.IsCompany ?? false;
    public bool IsActionButtonDarkMode => IsCompany || (CreditCard?.IsBusiness ?? false);
    /// <summary>
    /// Wide mode and missing profile data both count as having no card. This selects the wide title
    /// and blocks the payments shortcut.
    /// </summary>
    public bool NoCardMode => _isWideButtonMode || _userProfileService.ProfileData == null;
    
    public bool IsEnabled
    {
        get => _isEnabled;
        set => SetProperty(ref _isEnabled, value);
    }

    /// <summary>
    /// These getters are computed on every read and raise no change notification of their own.
    /// </summary>
    public string CardDescription => CreditCard != null ? CreditCard.CleanDescription : "AssetDrawerViewModel.AddCard".GetTranslated();
    public string CardTypeIconName => GetCardTypeIconName();
    public string CardHolderIconName => GetCardHolderIconName();
    public string CompanyName => GetCompanyOrBusinessName();
    public string ActionButtonTitle => NoCardMode ? _buttonTitleWide : _buttonTitleRegular;

    public AsyncCommand ActionCommand { get; set; }
    public AsyncCommand OpenPaymentCardsCommand { get; set; }

    private string GetCompanyOrBusinessName()
    {
        if (IsCompany)
        {
            return _userProfileService.ProfileData?.CompanyName ?? string.Empty;
        }

        return CreditCard?.CompanyName ?? string.Empty;
    }

    /// <summary>
    /// Neither title setter raises a notification. A new title shows only after ActionButtonTitle
    /// is next raised, by SetWideButtonMode or a language change.
    /// </summary>
    public void SetButtonTitleRegular(string buttonTitle)
    {
        _buttonTitleRegular = buttonTitle;
    }

    public void SetButtonTitleWide(string buttonTitleWide)
    {
        _buttonTitleWide = buttonTitleWide;
    }

    public void SetWideButtonMode(bool isWideButtonMode)
    {
        _isWideButtonMode = isWideButtonMode;
        RaisePropertyChanged(() => NoCardMode);
        RaisePropertyChanged(() => ActionButtonTitle);
    }

    public void SetActionButtonEnabled(bool isEnabled)
    {
        IsEnabled = isEnabled;
    }

    /// <summary>
    /// Company profiles always go to the switch-user popover. Other users reach PaymentsViewModel
    /// only outside NoCardMode and while LoggedIn or LoggedInWithPasscode. In any other case the
    /// tap does nothing.
    /// </summary>
    private async Task OpenPaymentCardsCommandBehaviour()
    {
        if (IsCompany)
        {
            await UserSwitchAction();
            return;
        }

        if (!NoCardMode && (CommonService.AuthorizeService.Status == AuthStatus.LoggedIn || CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode))
        {
            await Navigation.Navigate<PaymentsViewModel>();
        }
    }

    private async Task UserSwitchAction()
    {
        // Disposing first stops repeated taps from stacking handlers, each of which would show the
        // popover again.
        _switchUserToken?.Dispose();
        _switchUserToken = CommonService.Messenger.Subscribe<SwitchUserActionMessage>(async (SwitchUserActionMessage msg) => { await OnSwitchUserActionMessage(msg); }, MvxReference.Strong);

        await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
    }

    private string GetCardHolderIconName()
    {
        if (IsCompany)
        {
            return IconNameCardHolderCompany;
        }

        // The company icon takes priority. Otherwise a card shows the business or personal icon by
        // its IsBusiness flag, and no card shows the add-card icon.
        return CreditCard != null 
            ? CreditCard.IsBusiness ? IconNameCardHolderBusiness : IconNameCardHolderPersonal 
            : IconNameAddCard;
    }

    private string GetCardTypeIconName()
    {
        return CreditCard?.CardTypeIcon ?? string.Empty;
    }

    private void OnLanguageChangedMessage(LanguageChangedMessage obj)
    {
        RaisePropertyChanged(() => ActionButtonTitle);
    }

    /// <summary>
    /// Only fills an empty footer. An existing card is kept even if the default has changed since,
    /// and nothing happens while the service has no default.
    /// </summary>
    private void OnAssetSelectedMessage(AssetSelectedMessage assetSelectedMessage)
    {
        if (CreditCard != null)
        {
            return;
        }

        if (_creditCardService.DefaultCreditCard != null)
        {
            CreditCard = new CreditCardItemViewModel(_creditCardService.DefaultCreditCard);
        }
    }

    private void OnProfileDataUpdatedMessage(ProfileDataUpdatedMessage profileDataUpdatedMessage)
    {
        // Raises CreditCard again with the same value, so bindings that listen to it re-read after
        // profile data changes.
        RaisePropertyChanged(() => CreditCard);
    }

    /// <summary>
    /// A message without IsCreate returns at once, and finally still disposes the subscription.
    /// With IsCreate, a 300 ms pause comes before the success notice, then the popover shows again
    /// with no new subscription.
    /// </summary>
    private async Task OnSwitchUserActionMessage(SwitchUserActionMessage message)
    {
        try
        {
            if (!message.IsCreate)
            {
                return;
            }

            await Task.Delay(300);
            await CommonService.NotificationService.SuccessAsync("SwitchUserPopoverViewModel.SuccessTitle".GetTranslated(), "SwitchUserPopoverViewModel.SuccessDescription".GetTranslated());
            await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
        }
        finally
        {
            _switchUserToken.Dispose();
        }
    }
}
