/*
 * Claims RadarPing and QuickRadarStop push messages and returns false for other types so later
 * handlers can try them. A message can wait for the passcode flow to complete, and a ping for a
 * car the map has not loaded can wait for assets to load; both waits re-enter Handle with the same
 * message. A quick stop opens the map with the radar drawer half open. A ping for a loaded car
 * shows an alert whose primary button selects that car.
 */
using Acr.UserDialogs;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.Utils;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.PushNotifications
{
    public class RadarHandler : IPushNotificationHandler
    {
        private const string NotificationDataCarIdKey = "carId";
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAuthorizeService _authorizeService;
        private readonly INotificationService _notificationService;
        private readonly IPasscodeOverlayService _passcodeOverlayService;

        private MvxSubscriptionToken _passcodeSubToken;
        private MvxSubscriptionToken _assetsLoadedSubToken;


        /// <summary>
        /// Turned off while a deferred ping is re-handled, so a car still missing after assets load
        /// makes Handle return false instead of waiting again.
        /// </summary>
        private bool _allowAssetLoadedMessageSubscription = true;


        public RadarHandler(IAuthorizeService authorizeService, IPasscodeOverlayService passcodeOverlayService, IMvxMessenger mvxMessenger, INotificationService notificationService)
        {
            _mvxMessenger = mvxMessenger;
            _authorizeService = authorizeService;
            _notificationService = notificationService;
            _passcodeOverlayService = passcodeOverlayService;
        }

        public async Task<bool> Handle(PushNotificationReceivedMessage message)
        {
            var supportedTypes = new[] { PushType.RadarPing, PushType.QuickRadarStop };
            if (!supportedTypes.Contains(message.PushType))
            {
                return false;
            }

            // Deferral applies on cold start from a push, while the passcode overlay is visible,
            // or in plain LoggedIn status. _passcodeSubToken is never cleared, so only the first
            // such message is deferred; later ones, and the re-entry from OnPasscodeFlowCompleted,
            // are handled at once.
            if (PushNotificationHelper.ColdStartFromPushNotification || _passcodeOverlayService.IsVisible || _authorizeService.Status == AuthStatus.LoggedIn)
            {
                if (_passcodeSubToken == null)
                {
                    _passcodeSubToken = _mvxMessenger.Subscribe<PasscodeFlowCompletedMessage>(async _ => await OnPasscodeFlowCompleted(message));
                    return true;
                }
            }

            var success = message.PushType switch
            {
                PushType.RadarPing => await HandleRadarPing(message),
                PushType.QuickRadarStop => HandleQuickRadarStop(),
                _ => false,
            };

            return success;
        }

        /// <summary>
        /// Coordinates are null when no location is saved. Errors are logged, and the push still
        /// counts as handled.
        /// </summary>
        private bool HandleQuickRadarStop()
        {
            try
            {
                MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map);
                _mvxMessenger.Publish(new RadarDrawerStateChangedMessage(this, DrawerState.HalfOpened));

                var locationProvider = Mvx.IoCProvider.Resolve<ILocationProvider>();
                var eventTracker = Mvx.IoCProvider.Resolve<IEventTracker>();
                eventTracker.ShortRadarStopPushReceived(locationProvider.SavedLocation?.Latitude, locationProvider.SavedLocation?.Longitude);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, nameof(HandleQuickRadarStop));
            }

            return true;
        }

        /// <summary>
        /// Returns false when carId is absent or not an integer, such as "12a". A null asset
        /// dictionary counts as not loaded and leads to the wait below.
        /// </summary>
        private async Task<bool> HandleRadarPing(PushNotificationReceivedMessage message)
        {
            if (!message.Data.TryGetValue(NotificationDataCarIdKey, out string carIdString) ||
                !int.TryParse(carIdString, out int carId))
            {
                return false;
            }

            AssetItemViewModel asset = null;
            if (MapViewModel.Instance.Assets?.TryGetValue(carId, out asset) ?? false)
            {
                var openFoundAssetCommand = new AsyncCommand(async () =>
                {
                    MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map);
                    await MapViewModel.Instance.SetSelectedItemInMapController(asset, selectedFromRadarPush: true);
                });

                // Uses a translated default title when the push has none; the cancel button
                // carries no command.
                await _notificationService.AlertAsync(
                    string.IsNullOrEmpty(message.Title)
                        ? "NotificationsPushTitle".GetTranslated()
                        : message.Title,
                    message.Body,
                new List<PopoverButtonConfig>
                {
                    new("RadarHandler.OpenFoundAsset".GetTranslated(), PopoverButtonActionType.Primary, openFoundAssetCommand),
                    new("NotificationsCancel".GetTranslated(), PopoverButtonActionType.Secondary, null),
                });
            }
            else
            {
                if (!_allowAssetLoadedMessageSubscription)
                {
                    return false;
                }

                // Only one wait for loaded assets is set up at a time; the token is cleared
                // when that wait is consumed.
                if (_assetsLoadedSubToken == null)
                {
                    _assetsLoadedSubToken = _mvxMessenger.Subscribe<AssetsLoadedMessage>(async _ => await OnAssetServiceAssetsLoadedMessage(message));
                }
            }

            return true;
        }

        private async Task OnPasscodeFlowCompleted(PushNotificationReceivedMessage message)
        {
            if (_passcodeSubToken != null)
            {
                _mvxMessenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeSubToken);
            }

            // Unsubscribes first, then pauses one second before re-running Handle.
            await Task.Delay(1000);
            await Handle(message);
        }

        private async Task OnAssetServiceAssetsLoadedMessage(PushNotificationReceivedMessage message)
        {
            if (_assetsLoadedSubToken != null)
            {
                _mvxMessenger.Unsubscribe<AssetsLoadedMessage>(_assetsLoadedSubToken);
                _assetsLoadedSubToken = null;
            }

            // Example: a ping for car 7 arrives before assets load, so a wait is set up. When
            // AssetsLoadedMessage arrives, Handle reruns with the flag off, so if car 7 is still
            // absent it returns false. The flag is then restored for later pings.
            _allowAssetLoadedMessageSubscription = false;
            await Handle(message);
            _allowAssetLoadedMessageSubscription = true;
        }
    }
}
