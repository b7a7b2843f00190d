/*
 * Builds the information-screen action for a profile whose company is blocked. The screen's button
 * either opens the support messenger or dials the support phone number. CreateAction chooses the
 * button label from the support provider's registration state, and the button delegate passes that
 * same captured flag to OpenLiveChat, so the label and the behaviour always match.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Utils;
using MvvmCross.Navigation;

namespace MelriFen.Core.Services.Business.UserError
{
    public class CompanyBlockedAction : BaseAction
    {
        private readonly ICustomerSupportProvider _csProvider;
        private readonly IEventTracker _eventTracker;
        private readonly ICountryManager _countryManager;
        private readonly INotificationService _notificationService;

        public CompanyBlockedAction(IMvxNavigationService navigation,
            ICustomerSupportProvider csProvider,
            IEventTracker eventTracker,
            ICountryManager countryManager,
            INotificationService notificationService
        ) : base(navigation)
        {
            _csProvider = csProvider;
            _eventTracker = eventTracker;
            _countryManager = countryManager;
            _notificationService = notificationService;
        }

        public override Task<Action> CreateAction(ProfileDataDto profile)
        {
            Action navAction = null;
            // Any other profile yields a null action, which tells the caller that this handler
            // does not apply.
            if (profile.CompanyBlocked)
            {
                // Read once and captured, so a registration change after the screen is built does
                // not switch the button between call and chat.
                var showIntercom = _csProvider.IsUserRegistered;
                Func<Task<bool>> buttonFunc = async () => await Task.FromResult(OpenLiveChat(showIntercom));
                navAction = GetNavigationAction(
                    "InformationViewModel.BlockedCompanyHeader".GetTranslated(),
                    "InformationViewModel.BlockedCompanyDescription".GetTranslated(),
                    buttonFunc, 
                    showIntercom ? "InformationViewModel.LiveChat".GetTranslated() : "InformationViewModel.Call".GetTranslated(),
                    "img_info_blocked"
                );
            }

            return Task.FromResult(navAction);
        }

        /// <summary>
        /// Returns true only when opening the chat or the dialer did not throw; per the base class,
        /// true closes the information screen, while false leaves it open after the error is logged
        /// and the unknown-error notification is requested.
        /// </summary>
        private bool OpenLiveChat(bool showIntercom)
        {
            try
            {
                if (showIntercom)
                {
                    _csProvider.OpenMessenger();
                    _eventTracker.HelpMessengerOpened();  
                }
                else
                {
                    Microsoft.Maui.ApplicationModel.Communication.PhoneDialer.Open(_countryManager.CurrentCountryConfig.SupportPhoneNumber);
                    _eventTracker.HelpCallClicked();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                _notificationService.UnknownErrorAsync();
                return false;
            }
            return true;
        }
    }
}
