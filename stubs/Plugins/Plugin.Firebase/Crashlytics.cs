// Stand-in for Plugin.Firebase.Crashlytics: no crash reports leave the phone stand-in; the setting changes nothing.
namespace Plugin.Firebase.Crashlytics
{
    public static class CrossFirebaseCrashlytics
    {
        public static FirebaseCrashlyticsImplementation Current { get; } = new();
    }

    public class FirebaseCrashlyticsImplementation
    {
        public void SetCrashlyticsCollectionEnabled(bool enabled)
        {
        }
    }
}
