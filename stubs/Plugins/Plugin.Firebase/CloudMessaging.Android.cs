// Stand-in for Plugin.Firebase.CloudMessaging's Android intent hook: the real OnNewIntent raises
// NotificationTapped when the intent opens the app from a push notification. No push reaches the
// phone stand-in, so no intent comes from one.
using Android.Content;

namespace Plugin.Firebase.CloudMessaging
{
    public partial class FirebaseCloudMessagingImplementation
    {
        public static void OnNewIntent(Intent intent)
        {
        }
    }
}
