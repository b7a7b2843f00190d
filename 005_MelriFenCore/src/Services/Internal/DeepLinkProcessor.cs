/*
 * Turns the pending deep link held in the static DeepLinkManager into an action: applying a
 * service filter, selecting a map asset, resetting the passcode, or navigating to the driver
 * licence, payments, subscriptions or marketing preferences screens. ProcessDeepLink can be called
 * several times from different points in the app, each identified by a DeepLinkProcessorSource. It
 * reads the link type and its parameter string and works out the auth state. It then hands each
 * behaviour a flag saying whether this call may act on the link. A behaviour that acts calls
 * DeepLinkManager.Reset; one that declines returns first, so the link is left for a later call.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Internal
{
    public class DeepLinkProcessor : IDeepLinkProcessor
    {
        private readonly IAuthorizeService _authorizeService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IMvxMessenger _messenger;
        private readonly IAssetService _assetService;
        private readonly IUserProfileService _userProfileService;
        /// <summary>
        /// Subscription for the wait on profile data in OpenMarketingOffers. Keeping it in a field
        /// keeps the MvvmCross messenger subscription alive, and a non-null value stops a second
        /// subscription being made.
        /// </summary>
        private MvxSubscriptionToken _marketingOffersToken;
        public DeepLinkProcessor(IAuthorizeService authorizeService, IMvxNavigationService navigationService, IMvxMessenger messenger, IAssetService assetService, IUserProfileService userProfileService)
        {
            _authorizeService = authorizeService;
            _navigationService = navigationService;
            _messenger = messenger;
            _assetService = assetService;
            _userProfileService = userProfileService;
        }
        
        /// <summary>
        /// Does nothing while ActiveDeepLink is None. Each case's condition decides which auth
        /// status and which calling source may handle that link type.
        /// </summary>
        public async Task ProcessDeepLink(DeepLinkProcessorSource source)
        {
            if (DeepLinkManager.ActiveDeepLink != DeepLinkType.None)
            {
                var deepLinkType = DeepLinkManager.ActiveDeepLink;
                var parameters = DeepLinkManager.Params;
                Logger.Info($"Processing deeplink in processor {_authorizeService.Status}");
                Logger.Info($"Deeplink: {deepLinkType} - {parameters}");
                var isLoggedInValid = _authorizeService.Status == AuthStatus.LoggedIn;
                var isLoggedOut = _authorizeService.Status == AuthStatus.LoggedOut;
                var isLoggedInWithPasscodeValid = _authorizeService.Status == AuthStatus.LoggedInWithPasscode;
                // Company status is only counted for passcode logins. For a plain LoggedIn user,
                // isCompany is false even if the current user is a company.
                var isCompany = isLoggedInWithPasscodeValid && _authorizeService.CurrentUser?.IsCompany == true;
                try
                {

                    // Link types without a case here fall through the switch. They are left
                    // untouched in DeepLinkManager.
                    switch (deepLinkType)
                    {
                        case DeepLinkType.AddDriverLicense:
                            await AddDriverLicenseBehavior(isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.PasscodeFlow);
                            break;
                        case DeepLinkType.SelectAsset:
                            // Selecting an asset is also allowed while logged out. A logged-in
                            // passcode user only gets it once the call comes from the AssetsLoaded
                            // source.
                            SelectAssetBehavior(isLoggedOut || 
                                                (isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.AssetsLoaded), parameters);
                            break;
                        case DeepLinkType.SetActiveFilter:
                            await SetActiveFilterBehavior(isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.PasscodeFlow, parameters);
                            break;
                        case DeepLinkType.ResetPasscode:
                            // A plain LoggedIn user can reset the passcode from any source. A
                            // passcode login must come from the passcode flow.
                            await ResetPasscodeBehavior(isLoggedInValid || (isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.PasscodeFlow), parameters);
                            break;
                        case DeepLinkType.AddCreditCard:
                            await AddCreditCardBehavior(isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.PasscodeFlow, isCompany);
                            break;
                        case DeepLinkType.OpenSubscriptions:
                            await OpenSubscriptionsWebView(isLoggedInValid ||
                                                           (isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.PasscodeFlow), isCompany);
                            break;
                        case DeepLinkType.OpenMarketingOffers:
                            await OpenMarketingOffers(isLoggedInWithPasscodeValid && source == DeepLinkProcessorSource.PasscodeFlow);
                            break;
                    }
                }
                catch (System.Exception e)
                {
                    // Any exception from a behaviour ends here, including a parse failure on the
                    // filter ids. It is logged with the link type and parameters and not rethrown.
                    Logger.Error($"Failed deeplink processing: {e} {deepLinkType} - {parameters}");
                }
            }
        }

        /// <summary>
        /// Reset runs right after the state check. Empty parameters, a parse error or a failed
        /// service lookup therefore all discard the link rather than leave it pending.
        /// </summary>
        private async Task SetActiveFilterBehavior(bool isValidState, string parameters)
        {
            if (!isValidState)
            {
                return;
            }
            DeepLinkManager.Reset();
            if (string.IsNullOrEmpty(parameters))
            {
                return;
            }

            var strIds = parameters.Split(',');
            // Parameters are comma-separated integer ids, e.g. "3,7" gives [3, 7]. A part such as
            // "a" makes int.Parse throw, which ProcessDeepLink catches.
            var intIds = strIds.Select(a => int.Parse(a)).ToList();
            var services = await _assetService.GetServices();
            if (services != null)
            {
                var serviceFilterItems = new List<ServiceFilterItemViewModel>();
                // Only visible services become filter items, so an id that names a hidden or
                // unknown service is dropped silently.
                services.Where(x => x.IsVisible)
                    .ToList()
                    .ForEach(x => serviceFilterItems.Add(new ServiceFilterItemViewModel(x)));
                var serviceFilters = serviceFilterItems.Where(a => intIds.Contains(a.Id)).ToList();
                // The message carries the matching filters and an empty chips list. It may carry
                // no filters at all if no id matched.
                _messenger.Publish(
                    new ServiceFilterAppliedMessage(this, serviceFilters, new List<ViewModels.Misc.ServiceFilterChipsViewModel>()));
            }
            else
            {
                Logger.Error("Can't get services to process deeplink");
            }
        }
        /// <summary>
        /// Parameters hold one asset id, e.g. "42". An empty or non-integer value resets the link
        /// without selecting anything.
        /// </summary>
        private void SelectAssetBehavior(bool isValidState, string parameters)
        {
            if (!isValidState)
            {
                return;
            }

            if (string.IsNullOrEmpty(parameters))
            {
                DeepLinkManager.Reset();
                return;
            }


            var res = int.TryParse(parameters, out var id);
            if (!res)
            {
                DeepLinkManager.Reset();
                return;
            }

            var mapViewModelInstance = ViewModels.MapViewModel.Instance;
            // If the map has no assets yet, nothing is reset, so the link waits for a later call
            // once assets are loaded.
            if (mapViewModelInstance.Assets?.Count > 0)
            {
                if (mapViewModelInstance.Assets.TryGetValue(id, out var asset))
                {
                    mapViewModelInstance.SelectedAssetItem = asset;
                }

                // Reset happens whether or not the id was found, so an unknown id is consumed
                // without a selection.
                DeepLinkManager.Reset();
            }
        }

        private async Task AddDriverLicenseBehavior(bool isValidState)
        {
            if (!isValidState)
            {
                return;
            }

            // The link is consumed before the profile fetch. A failed or empty base-data response
            // therefore drops it with no navigation.
            DeepLinkManager.Reset();
            // Resolves the profile service from the MvvmCross container at call time, and
            // navigates only when the call succeeds with a result.
            var baseDataResponse = await Mvx.IoCProvider.Resolve<IUserProfileService>().GetBase();
            if (baseDataResponse.Success && baseDataResponse.Result != null)
            {
                await _navigationService.Navigate<ViewModels.Profile.DriverLicense.DriverLicenseViewModel>();
            }
        }
        private async Task AddCreditCardBehavior(bool isValidState, bool isCompany)
        {
            if (!isValidState)
            {
                return;
            }

            // Reset comes before the company check, so a company account consumes the link
            // silently without reaching the payments screen.
            DeepLinkManager.Reset();
            if (isCompany)
            {
                return;
            }

            // Waits 100 ms before navigating to the payments screen.
            await Task.Delay(100);
            await _navigationService.Navigate<ViewModels.Profile.Payments.PaymentsViewModel>();
        }

        private async Task ResetPasscodeBehavior(bool isValidState, string @params)
        {
            if (!isValidState)
            {
                return;
            }
            DeepLinkManager.Reset();
            // The whole parameter string is sent unchanged as the reset token.
            await Mvx.IoCProvider.Resolve<IPasscodeService>().ResetPasscode(new ResetPasscodeRequestDto
            {
                Token = @params
            });
        }

        private async Task OpenSubscriptionsWebView(bool isValidState, bool isCompany)
        {
            if (!isValidState)
            {
                return;
            }
            
            // A company account returns here before Reset, so the subscriptions link stays active
            // in DeepLinkManager.
            if (isCompany)
            {
                return;
            }
            
            DeepLinkManager.Reset();
            // The page URL passed to the web view comes from the shared AppSettingsViewModel
            // instance.
            await _navigationService.Navigate<ViewModels.Profile.Subscriptions.SubscriptionsWebViewModel, string>(ViewModels.Misc
                .AppSettingsViewModel.Instance.MonthlySubscriptionPurchasePageUrl);
        }
        /// <summary>
        /// Acts only after profile data exists. Until then it returns without resetting, and the
        /// link waits for a ProfileDataUpdatedMessage.
        /// </summary>
        private async Task OpenMarketingOffers(bool isValidState)
        {
            if (_userProfileService.ProfileData == null)
            {
                if (_marketingOffersToken == null)
                {
                    // On each profile update the handler calls this method again. Its validity is
                    // rebuilt from auth status alone (LoggedInWithPasscode), without the source
                    // check ProcessDeepLink applies.
                    _marketingOffersToken = _messenger
                        .Subscribe<ProfileDataUpdatedMessage>(async _ =>
                            await OpenMarketingOffers(_authorizeService.Status == AuthStatus.LoggedInWithPasscode));
                }
                return;
            }
            if (!isValidState)
            {
                return;
            }
            
            DeepLinkManager.Reset();
            // Once the link is handled, the profile-update subscription is dropped so later
            // profile updates do not reopen the screen.
            if (_marketingOffersToken !=null)
            {
                _messenger.Unsubscribe<ProfileDataUpdatedMessage>(_marketingOffersToken);
            }
            await _navigationService.Navigate<ViewModels.Profile.MyProfile.MarketingPreferencesViewModel, ViewModels.Profile.MyProfile.MarketingPreferencesViewModel.NavParameter>(
                new ViewModels.Profile.MyProfile.MarketingPreferencesViewModel.NavParameter(false, false));

        }
    }
}
