// Stand-in for Plugin.Firebase.Analytics' Android entry point: the real Initialize ties Firebase
// Analytics to the activity; no Firebase is on the phone stand-in, so no analytics is set up.
using Android.App;

namespace Plugin.Firebase.Analytics
{
    public class FirebaseAnalyticsImplementation
    {
        public static void Initialize(Activity activity)
        {
        }
    }
}
