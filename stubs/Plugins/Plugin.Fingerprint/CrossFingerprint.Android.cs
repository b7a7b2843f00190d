// Stand-in for Plugin.Fingerprint's Android entry point: the app hands in how to find the activity in
// front, on which the real plugin shows its prompt. It is kept; with no sensor on the phone stand-in,
// no prompt is shown on it.
using System;
using Android.App;

namespace Plugin.Fingerprint
{
    public static partial class CrossFingerprint
    {
        internal static Func<Activity> CurrentActivityResolver { get; private set; }

        public static void SetCurrentActivityResolver(Func<Activity> resolver)
        {
            CurrentActivityResolver = resolver;
        }
    }
}
