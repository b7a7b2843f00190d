/*
 * Connects the app to Firebase Cloud Messaging. It keeps the current FCM token and uploads it to
 * the backend through SendFcmTokenToBackend, which only posts when the user is logged in. Uploads
 * are triggered by the first fetch, token refresh, country change, passcode login and explicit
 * calls. Initialize must run first, because it wires the Firebase events and messenger
 * subscriptions. Received and tapped notifications become PushNotificationReceivedMessage
 * instances. Each message is offered to the handlers, then published on the messenger once a
 * subscriber appears or a short wait ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels;
using MelriFen.Core.Utils;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Plugin.Firebase.CloudMessaging;

namespace MelriFen.Core.Services.Internal.PushNotifications
{
    public class PushNotificationService: IPushNotificationService
    {
        const string TitleKey = "title";
        const string BodyKey = "body";
        /// <summary>
        /// Keyed by the Android google.message_id and holding title and body values for tapped
        /// notifications that lack them. Nothing in this class adds entries; an entry is removed
        /// once it has rebuilt a tapped notification.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, string>> AndroidBackgroundNotificationMissingData = new();
        private readonly IMvxMessenger _messenger;
        private readonly IAuthorizeService _authorizeService;
        private readonly IAuthorizeApi _authorizeApi;
        private readonly IPushPermissionHelper _pushPermissionHelper;
        private readonly ICollection<IPushNotificationHandler> _handlers;
        /// <summary>
        /// Static, so it holds the data of the last received or tapped notification across
        /// instances. AdjustNotificationData writes to it and DataAsFlatString reads it.
        /// </summary>
        private static IDictionary<string, string> _data;
        private bool _init;
        /// <summary>
        /// MvvmCross keeps default subscriptions only while their token is referenced, so these
        /// fields keep both subscriptions alive.
        /// </summary>
        private MvxSubscriptionToken _countryChangedToken;
        private MvxSubscriptionToken _authStatusChangedToken;

        public PushNotificationService(
            IMvxMessenger messenger,
            IAuthorizeService authorizeService,
            IAuthorizeApi authorizeApi,
            ICollection<IPushNotificationHandler> handlers
            )
        {
            _messenger = messenger;
            _authorizeService = authorizeService;
            _authorizeApi = authorizeApi;
            _handlers = handlers;

            // The permission helper stays null off iOS, and RegisterForPushNotifications uses it
            // only behind the same iOS check.
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
            {
                _pushPermissionHelper = Mvx.IoCProvider.Resolve<IPushPermissionHelper>();
            }
        }

        public string Token { get;  set; }

        public void Initialize()
        {
            // Without this guard, a second call would attach every handler and subscription twice.
            if (_init)
            {
                return;
            }
            CrossFirebaseCloudMessaging.Current.NotificationReceived += OnNotificationReceived;
            CrossFirebaseCloudMessaging.Current.NotificationTapped += OnNotificationOpenedAsync;
            CrossFirebaseCloudMessaging.Current.TokenChanged += OnTokenRefresh;
            _countryChangedToken = _messenger.Subscribe<CountryChangedMessage>(OnCountryChanged);
            _authStatusChangedToken = _messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged);

#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            // Started without awaiting, so Token may still be unset when Initialize returns.
            SetFirstToken();
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed

            _init = true;
        }

        /// <summary>
        /// Fetches a token only when none is stored yet, then offers it to the backend.
        /// </summary>
        private async Task SetFirstToken()
        {
            if (string.IsNullOrEmpty(Token))
            {
                Token = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();                
            }

            SendFcmTokenToBackend(Token);
        }

        private async void OnAuthStatusChanged(AuthStatusChangedMessage obj)
        {
            if (obj.Parameter != AuthStatus.LoggedInWithPasscode)
            {
                return;
            }
            string availableToken = string.Empty;
            try
            {
                availableToken = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
            }
            catch(Plugin.Firebase.Core.Exceptions.FirebaseException ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                // The finally block also runs after a Firebase failure, leaving availableToken
                // empty. _init is true once Initialize has finished, so for later messages
                // registration runs even when the token is unchanged.
                if (Token != availableToken || _init)
                {
                    await RegisterForPushNotifications();
                }                
            }
        }

        private async void OnCountryChanged(CountryChangedMessage obj)
        {
            try
            {
                Token = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
                SendFcmTokenToBackend(Token);
            }
            catch (Plugin.Firebase.Core.Exceptions.FirebaseException ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// A denied iOS permission is only logged and the flow continues. A FirebaseException at
        /// any step is logged and skips the remaining steps; other exceptions reach the caller.
        /// </summary>
        public async Task RegisterForPushNotifications()
        {
            try
            {
                if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
                {
                    var pushPermission = await _pushPermissionHelper.RequestPermission();
                    if (!pushPermission)
                    {
                        Logger.Info($"Push permission was denied");
                    }
                }

                await CrossFirebaseCloudMessaging.Current.CheckIfValidAsync();

                if (string.IsNullOrEmpty(Token))
                {
                    Token = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
                }

                if (!string.IsNullOrEmpty(Token))
                {
                    await SendFcmTokenToBackend(Token);
                }
            }
            catch (Plugin.Firebase.Core.Exceptions.FirebaseException ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Unlike RegisterForPushNotifications, this always replaces Token with a fresh one. The
        /// upload is started without awaiting it, and the method then returns after 100 ms.
        /// </summary>
        public async Task ResendPushTokenToBackend()
        {
            Token = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
            SendFcmTokenToBackend(Token);
            await Task.Delay(100);
        }

        /// <summary>
        /// Returns false without calling the API when the status is neither LoggedIn nor
        /// LoggedInWithPasscode or the token is empty; otherwise it returns the API result's
        /// Success.
        /// </summary>
        private async Task<bool> SendFcmTokenToBackend(string token)
        {
            if (_authorizeService.Status != AuthStatus.LoggedIn && _authorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                Logger.Info($"User is not logged in, so we can't send FCM token to the backend");
                return false;
            }

            if (string.IsNullOrEmpty(token))
            {
                Logger.Error($"FCM token is empty");
                return false;
            }

            // Logs at most eight characters: a 5-character token logs all 5, a 150-character one
            // logs 8.
            Logger.Info($"User's FCM token: {token.Substring(0, Math.Min(8, token.Length))}...");
            var result = await _authorizeApi.RegisterForPushNotifications(token);
            // When FailedToSend is set, the exception is logged whatever Success says. When
            // neither flag is set, the MessageKey is logged. Otherwise the upload counts as sent.
            if (!result.Success && !result.FailedToSend)
            {
                Logger.Error($"Got error while sending FCM token to the backend {result.MessageKey}");
            }
            else
            {
                if (result.FailedToSend)
                {
                    Logger.Error($"Failed to send FCM token to the backend {result.Exception}");
                }
                else
                {
                    Logger.Info($"FCM token was successfully sent to the backend");
                }
            }
            return result.Success;
        }

        void OnTokenRefresh(object source, Plugin.Firebase.CloudMessaging.EventArgs.FCMTokenChangedEventArgs e)
        {
            Token = e.Token;
            SendFcmTokenToBackend(Token);
        }

        /// <summary>
        /// Foreground deliveries only; in any other app state the notification is dropped here.
        /// </summary>
        public async void OnNotificationReceived(object source, Plugin.Firebase.CloudMessaging.EventArgs.FCMNotificationReceivedEventArgs e)
        {
            if (Mvx.IoCProvider.Resolve<Internal.StateMachine.IAppStateMachine>().CurrentState != Internal.StateMachine.AppState.Foreground)
            {
                // Skip for any reason another state

                return;
            }

            Logger.Info("Push notification OnNotificationReceived: " + DataAsFlatString());
            // The payload dictionary itself becomes _data, so the next call adds title and body
            // entries into this notification's Data.
            _data = e.Notification.Data;
            AdjustNotificationData(e.Notification);
            var message = new PushNotificationReceivedMessage(this, e.Notification);
            await RunMessageHandlers(message);
            await WaitWhileSubscribes();
            _messenger.Publish(message);
        }

        /// <summary>
        /// Adds title and body only when they are non-empty and their key is absent, so payload
        /// values win. Example: Title "A" with data already holding title "B" keeps "B".
        /// </summary>
        private void AdjustNotificationData(Plugin.Firebase.CloudMessaging.FCMNotification notification)
        {
            if (!string.IsNullOrEmpty(notification.Title))
            {
                if (!_data.ContainsKey(TitleKey))
                {
                    _data.Add(TitleKey, notification.Title);
                }
            }

            if (!string.IsNullOrEmpty(notification.Body))
            {
                if (!_data.ContainsKey(BodyKey))
                {
                    _data.Add(BodyKey, notification.Body);
                }
            }
        }

        /// <summary>
        /// Taps whose data has the wzrk_acct_id key, or exactly one key named profile, never reach
        /// the handlers.
        /// </summary>
        private async void OnNotificationOpenedAsync(object source, Plugin.Firebase.CloudMessaging.EventArgs.FCMNotificationTappedEventArgs e)
        {
            // =======================> SKIP EVVADOR NOTIFICATIONS <=======================
            if (e.Notification.Data.ContainsKey("wzrk_acct_id"))
            {
                return;
            }
            //So notification (from App-Background-state) with those params generated by CT shouldn't be proceed by MelriFen code
            if (e.Notification.Data?.Keys?.Count == 1 && e.Notification.Data.ContainsKey("profile"))
            {
                return;
            }
            
            _data = e.Notification.Data;

            // On Android, a tap missing title or body is rebuilt from the stored entry for its
            // google.message_id. The rebuild keeps the tapped image URL and data, and the entry is
            // removed so it serves one tap. In all other cases the notification is wrapped as is.
            var message = (string.IsNullOrEmpty(e.Notification.Title) || string.IsNullOrEmpty(e.Notification.Body)) &&
                Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android &&
                e.Notification.Data.TryGetValue("google.message_id", out string fcmMessageId) &&
                AndroidBackgroundNotificationMissingData.TryGetValue(fcmMessageId, out var missingData)
                    ? new PushNotificationReceivedMessage(this, new Plugin.Firebase.CloudMessaging.FCMNotification(missingData[BodyKey], missingData[TitleKey], e.Notification.ImageUrl, e.Notification.Data))
                        .Also(_ => AndroidBackgroundNotificationMissingData.Remove(fcmMessageId))
                    : new PushNotificationReceivedMessage(this, e.Notification);

            // Messages built in OnNotificationReceived leave WasOpened unset, so this flag
            // separates taps from foreground deliveries.
            message.WasOpened = true;
            Logger.Info("Push notification OnNotificationOpenedAsync: " + DataAsFlatString());

            await RunMessageHandlers(message);
            await WaitWhileSubscribes();
            _messenger.Publish(message);
        }

        /// <summary>
        /// Handlers run in collection order, and the first that returns true ends the loop. Callers
        /// publish the message whether or not a handler claimed it.
        /// </summary>
        private async Task RunMessageHandlers(PushNotificationReceivedMessage message)
        {
            foreach (var handler in _handlers)
            {
                if (await handler.Handle(message))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Writes one key:value line per entry; returns empty when no notification has been seen.
        /// </summary>
        private string DataAsFlatString()
        {
            if (_data == null)
            {
                return string.Empty;
            }
            List<string> keyvalues = new();
            foreach (KeyValuePair<string, string> value in _data)
            {
                keyvalues.Add(value.Key + ":" + value.Value);
            }

            return string.Join(Environment.NewLine, keyvalues);
        }

        /// <summary>
        /// Handles case when cold starting and push messages appears in the same time. Splash waits while some view model subscribes to PushNotificationReceivedMessage and then process it. But
        /// for not primary view models there is no reaction on push notification and we should manually wait for some time, to not ignore platform specific projects work (platform has no chance to understandable what push messages was delivered to app)
        /// </summary>
        /// <returns></returns>
        private async Task WaitWhileSubscribes()
        {
            // Polls up to six times at 500 ms, delaying the publish by at most about 3 s. Example:
            // a subscriber appearing at 1.2 s is seen at the fourth check, about 1.5 s in.
            var timestamp = 0;
            while (timestamp < 6)
            {
                if (_messenger.HasSubscriptionsFor<PushNotificationReceivedMessage>())
                {
                    break;
                }
                await Task.Delay(500);
                timestamp++;
            }
        }
    }
}
