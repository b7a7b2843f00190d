/*
 * Shows email, push and SMS marketing opt-in switches and either passes the choices on during
 * registration or saves them to the profile. Prepare builds the three options from the cached
 * profile data and hooks the push option so that turning it on starts push registration at once.
 * The action command turns the switches into a UserProfileDto. In the registration flow that DTO
 * goes to RegistrationFlowDataCache and a completion message is sent; otherwise it goes to the
 * profile service. Both paths then navigate back.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Profile.MyProfile;

public class MarketingPreferencesViewModel : BaseViewModel<MarketingPreferencesViewModel.NavParameter>
{
    public class NavParameter
    {
        public NavParameter(bool isRegistrationFlow, bool isAfterAgreementsFlow)
        {
            IsRegistrationFlow = isRegistrationFlow;
            IsAfterAgreementsFlow = isAfterAgreementsFlow;
        }

        public bool IsRegistrationFlow { get; }
        public bool IsAfterAgreementsFlow { get; }
    }

    private readonly IUserProfileService _userProfileService;
    private readonly IPushNotificationService _pushNotificationService;
    /// <summary>
    /// Set to each newly built instance in the constructor, so it refers to the most recent one.
    /// </summary>
    public static MarketingPreferencesViewModel Instance { get; private set; }

    public MarketingPreferencesViewModel(IUserProfileService userProfileService, IPushNotificationService pushNotificationService)
    {
        Instance = this;
        _userProfileService = userProfileService;
        _pushNotificationService = pushNotificationService;
        ActionClickCommand = new AsyncCommand(ContinueCommandBehavior);
    }

    public List<MarketingPreferenceItemViewModel> MarketingOptions { get; set; }

    public bool IsRegistrationFlow { get; private set; }
    public bool IsAfterAgreementsFlow { get; private set; }

    public string ActionButtonLabel => IsRegistrationFlow ? "MarketingPreferencesViewModel.ContinueButton".GetTranslated() : "MarketingPreferencesViewModel.SaveButton".GetTranslated();

    public AsyncCommand ActionClickCommand { get; }

    /// <summary>
    /// After the agreements step the screen shows as a modal wrapped in a navigation controller;
    /// otherwise it is pushed as a child.
    /// </summary>
    public override IOSPresenterType IOSPresenterType => IsAfterAgreementsFlow ? IOSPresenterType.PopOverModalWrappedInNavController : IOSPresenterType.Child;

    public override void Prepare(NavParameter parameter)
    {
        IsRegistrationFlow = parameter.IsRegistrationFlow;
        IsAfterAgreementsFlow = parameter.IsAfterAgreementsFlow;

        // Missing profile data leaves every option unchecked through the null-conditional reads.
        ProfileDataDto profileData = _userProfileService.ProfileData;
        // Built outside the list so the PropertyChanged handler below can refer to it.
        MarketingPreferenceItemViewModel pushItem = new MarketingPreferenceItemViewModel
        {
            Type = MarketingPreferencesChannelType.Push,
            TranslatedTitle = "MarketingPreferencesViewModel.OptionPushNotification".GetTranslated(),
            Icon = "icon_smartphone",
            IsChecked = profileData?.AcceptsAdvertisingPush ?? false
        };

        MarketingOptions = new List<MarketingPreferenceItemViewModel>()
        {
            new()
            {
                Type = MarketingPreferencesChannelType.Email,
                TranslatedTitle = "MarketingPreferencesViewModel.OptionEmail".GetTranslated(),
                Icon = "icon_envelope_gray",
                IsChecked = profileData?.AcceptsAdvertisingEmail ?? false,
            },
            pushItem,
            new()
            {
                Type = MarketingPreferencesChannelType.Sms,
                TranslatedTitle = "MarketingPreferencesViewModel.OptionSms".GetTranslated(),
                Icon = "icon_message_bubble",
                IsChecked = profileData?.AcceptsAdvertisingSms ?? false,
                IsLast = true,
            },
        };

        // Fires only when IsChecked changes to true. Unchecking does nothing here, and the
        // registration task is not awaited.
        pushItem.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(MarketingPreferenceItemViewModel.IsChecked))
            {
                if (pushItem.IsChecked)
                {
                    _ = _pushNotificationService.RegisterForPushNotifications();
                }
            }
        };
    }

    private async Task ContinueCommandBehavior()
    {
        // A fresh DTO carrying only the three advertising flags. Option types other than the three
        // listed are ignored by the switch.
        var registrationData = new UserProfileDto();
        foreach (var mrkOption in MarketingOptions)
        {
            switch (mrkOption.Type)
            {
                case MarketingPreferencesChannelType.Email:
                    registrationData.AcceptsAdvertisingEmail = mrkOption.IsChecked;
                    break;
                case MarketingPreferencesChannelType.Push:
                    registrationData.AcceptsAdvertisingPush = mrkOption.IsChecked;
                    break;
                case MarketingPreferencesChannelType.Sms:
                    registrationData.AcceptsAdvertisingSms = mrkOption.IsChecked;
                    break;
                default:
                    break;
            }
        }

        // In registration the back navigation closes the stack down to the root; otherwise the
        // existing CloseBehaviour is kept.
        CloseBehaviour = IsRegistrationFlow ? CloseBehaviourEnum.StackWithRoot : CloseBehaviour;

        if (IsRegistrationFlow)
        {
            // Registration only caches the choices and announces completion, with no server call
            // from this screen.
            RegistrationFlowDataCache.ProfileData = registrationData;
            CommonService.Messenger.Publish(new RegistrationCompletedMessage(this));
            await Task.Delay(500);
        }
        else
        {
            var response = await _userProfileService.UpdateProfileData(registrationData);
            // A failed save shows an error but still falls through to the back navigation.
            if (!response.Success)
            {
                await CommonService.NotificationService.ErrorAsync(response);
            }
        }

        await BackCommandBehaviour();
    }
}
