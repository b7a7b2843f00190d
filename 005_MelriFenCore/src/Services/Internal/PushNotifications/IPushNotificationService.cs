/*
 * Push messaging contract: a settable Token, initialization, async registration and token resend.
 * It also has a handler whose (object, FCMNotificationReceivedEventArgs) signature fits an event
 * subscription.
 */
using Plugin.Firebase.CloudMessaging.EventArgs;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.PushNotifications
{
    public interface IPushNotificationService
    {
        string Token { get; set; }

        void Initialize();

        Task RegisterForPushNotifications();

        Task ResendPushTokenToBackend();

        void OnNotificationReceived(object source, FCMNotificationReceivedEventArgs e);
    }
}
