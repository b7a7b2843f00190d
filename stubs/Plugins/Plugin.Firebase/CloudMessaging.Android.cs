// Stand-in for Plugin.Firebase.CloudMessaging's Android intent hook: OnNewIntent raises NotificationTapped
// when the intent opens the app from a push notification, i.e. carries the message's data as string extras
// beside its google.message_id, as the phone puts them on a tapped notification's intent (the title and
// body stay in the notification and are not in the intent).
using System.Linq;
using Android.Content;

namespace Plugin.Firebase.CloudMessaging
{
    public partial class FirebaseCloudMessagingImplementation
    {
        private const string MessageIdKey = "google.message_id";

        public static void OnNewIntent(Intent intent)
        {
            var extras = intent?.Extras;
            if (extras == null || !extras.ContainsKey(MessageIdKey))
                return;
            var data = extras.KeySet().ToDictionary(key => key, key => extras.GetString(key));
            CrossFirebaseCloudMessaging.Current.OnNotificationTapped(new FCMNotification(null, null, null, data));
        }
    }
}
