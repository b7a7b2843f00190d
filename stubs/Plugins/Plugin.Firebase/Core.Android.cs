// Stand-in for Plugin.Firebase.Core's Android entry point: the real Initialize starts the Firebase
// app for the activity; no Firebase is on the phone stand-in, so there is nothing to start.
using Android.App;

namespace Plugin.Firebase.Core.Platforms.Android
{
    public static class CrossFirebase
    {
        public static void Initialize(Activity activity)
        {
        }
    }
}
