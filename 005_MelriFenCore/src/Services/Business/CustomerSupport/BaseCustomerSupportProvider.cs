/*
 * Keeps a customer-support integration in step with app events. Initialize resolves the MvvmCross
 * messenger and subscribes handlers for auth, settings, reservation, profile, language and
 * Intercom error messages, keeping the tokens in a list. Settings, reservation, profile and
 * language messages call the virtual UpdateUserAttributes only while the user is logged in with a
 * passcode. A profile update with data also registers the user once, and any auth status other
 * than passcode login logs the user out. The base virtual members do nothing or only flip
 * IsUserRegistered, so subclasses supply the real behaviour and can build their attribute payload
 * with GetCustomAttributes.
 */
namespace MelriFen.Core.Services.Business.CustomerSupport;

using MelriFen.Api.Dto;
using System.Collections.Generic;
using System.Linq;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using global::Intercom.Core.DTO;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

public class BaseCustomerSupportProvider : ICustomerSupportProvider
{
    private readonly IAuthorizeService _authorizeService;
    private readonly IReservationService _reservationService;
    private readonly ICountryManager _countryManager;
    /// <summary>
    /// Holds every subscription token. MvvmCross messenger subscriptions are weak by default, so
    /// keeping the tokens here keeps the handlers subscribed for as long as this instance lives.
    /// </summary>
    private readonly List<MvxSubscriptionToken> _subscriptionTokens = new List<MvxSubscriptionToken>();

    protected readonly IUserProfileService UserProfileService;

    public BaseCustomerSupportProvider(IAuthorizeService authorizeService, IReservationService reservationService,
        IUserProfileService userProfileService, ICountryManager countryManager)
    {
        _authorizeService = authorizeService;
        _reservationService = reservationService;
        _countryManager = countryManager;
        this.UserProfileService = userProfileService;
    }

    public virtual bool IsUserRegistered { get; private set; }

    /// <summary>
    /// Call once before events need handling; each further call adds another set of subscriptions,
    /// so every message would then be handled more than once.
    /// </summary>
    public void Initialize()
    {
        var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

        _subscriptionTokens.Add(messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged));
        _subscriptionTokens.Add(messenger.Subscribe<AppSettingsUpdatedMessage>(OnAppSettingsUpdated));
        _subscriptionTokens.Add(messenger.Subscribe<CurrentReservationsUpdatedMessage>(OnCurrentReservationUpdated));
        _subscriptionTokens.Add(messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated));
        _subscriptionTokens.Add(messenger.Subscribe<LanguageChangedMessage>(OnLanguageChanged));
        _subscriptionTokens.Add(messenger.Subscribe<IntercomErrorMessage>(OnIntercomErrorMessage));
    }

    /// <summary>
    /// Clearing the flag lets the next profile update that carries data call RegisterUser again.
    /// </summary>
    private void OnIntercomErrorMessage(IntercomErrorMessage obj)
    {
        IsUserRegistered = false;
        Logger.Error($"Intercom registration failed with message: {obj.Parameter?.ErrorMessage}. And error code: {obj.Parameter?.ErrorCode}");
    }

    public virtual void LogoutUser()
    {
        IsUserRegistered = false;
    }

    public virtual void OpenHome()
    {
    }

    public virtual void OpenMessenger()
    {
    }

    public virtual void RegisterUser()
    {
        IsUserRegistered = true;
    }

    public virtual void UpdateUserAttributes()
    {
    }

    public virtual void OpenArticle(string articleId)
    {
    }

    private void OnProfileDataUpdated(ProfileDataUpdatedMessage obj)
    {
        if (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            UpdateUserAttributes();
        }

        // Registration happens only once, and a message with null profile data is ignored. The
        // flag is set here as well, so it holds even if an override of RegisterUser does not set
        // it.
        if (!IsUserRegistered && obj.Parameter is not null)
        {
            RegisterUser();
            IsUserRegistered = true;
        }
    }

    private void OnCurrentReservationUpdated(CurrentReservationsUpdatedMessage obj)
    {
        if (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            UpdateUserAttributes();
        }
    }

    private void OnAppSettingsUpdated(AppSettingsUpdatedMessage obj)
    {
        if (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            UpdateUserAttributes();
        }
    }

    private void OnLanguageChanged(LanguageChangedMessage obj)
    {
        if (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            UpdateUserAttributes();
        }
    }

    private void OnAuthStatusChanged(AuthStatusChangedMessage obj)
    {
        // Every status other than passcode login counts as a logout, including any other logged-in
        // state.
        if (obj.Parameter != AuthStatus.LoggedInWithPasscode)
        {
            LogoutUser();
        }
    }

    /// <summary>
    /// HasReservation is true only when the count is above zero, and a null list gives false.
    /// ReservationId is "None" for an empty list, the first reservation's Id for a non-empty one,
    /// and null when the list itself is null, because null == 0 is false. AppLanguage is the
    /// two-letter code of the current UI culture, e.g. "en". IsCompany and FirstName are null when
    /// there is no profile data.
    /// </summary>
    protected IntercomUserAttributesDto GetCustomAttributes()
    {
        var intercomUserAttributesDto = new IntercomUserAttributesDto
        {
            CurrentCountry = _countryManager?.CurrentCountry.ToString(),
            HasReservation = _reservationService?.CurrentReservations?.Count > 0,
            ReservationId = (_reservationService?.CurrentReservations?.Count == 0)
                ? "None"
                : (_reservationService?.CurrentReservations)
                ?.FirstOrDefault()?.Id.ToString(),
            AppLanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToString(),
            IsCompany = UserProfileService?.ProfileData?.IsCompany,
            FirstName = UserProfileService?.ProfileData?.Name
        };

        return intercomUserAttributesDto;
    }
}
