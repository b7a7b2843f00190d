/*
 * Forwards Android support actions to the Intercom service, while the base class keeps shared
 * state such as IsUserRegistered and the custom attributes. Opening the home screen or the
 * messenger, and updating attributes, do nothing until the user is registered. Registration sends
 * a per-platform HMAC, the current username and the custom attributes, then lets the base class
 * finish. Logout ends the Intercom session before the base logout runs.
 */
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Internal.Country;
using Intercom.Core;
using Microsoft.Maui.Devices;

namespace MelriFen.Android.Services
{
    public class CustomerSupportProvider : BaseCustomerSupportProvider
    {
        private readonly IAuthorizeService _authorizeService;
        private readonly IIntercomService _intercomService;
        
        public CustomerSupportProvider(IIntercomService intercomService, IAuthorizeService authorizeService,
            IReservationService reservationService, IUserProfileService userProfileService, ICountryManager countryManager) : base(authorizeService,
            reservationService, userProfileService, countryManager)
        {
            _authorizeService = authorizeService;
            _intercomService = intercomService;
        }

        public override void LogoutUser()
        {
            _intercomService.LogoutUser();
            base.LogoutUser();
        }
        
        public override void OpenHome()
        {
            if (IsUserRegistered)
            {
                _intercomService.OpenHome();
            }
        }

        public override void OpenMessenger()
        {
            if (IsUserRegistered)
            {
                _intercomService.OpenMessenger();
            }
        }

        public override void UpdateUserAttributes()
        {
            if (IsUserRegistered)
            {
                _intercomService.UpdateUserAttributes(GetCustomAttributes());
            }
        }

        public override void RegisterUser()
        {
            // The HMAC is picked by the running platform: iOS gets the iOS value from the profile
            // and any other platform the Android one. The profile data and the current user must
            // already be loaded, since both are dereferenced here without a null check.
            _intercomService.RegisterUser(DeviceInfo.Platform == DevicePlatform.iOS
                                              ? UserProfileService.ProfileData.IntercomIosHmac
                                              : UserProfileService.ProfileData.IntercomAndroidHmac,
                _authorizeService.CurrentUser.Username, GetCustomAttributes());
            
            base.RegisterUser();
        }

        /// <summary>
        /// Unlike the other open methods, an article opens without checking IsUserRegistered.
        /// </summary>
        public override void OpenArticle(string articleId)
        {
            _intercomService.OpenArticle(articleId);
        }
    }
}
