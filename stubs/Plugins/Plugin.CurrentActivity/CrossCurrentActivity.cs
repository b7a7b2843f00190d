// Stand-in for Plugin.CurrentActivity: the activity in front, kept as it is set (by the phone stand-in
// as activities come to the front) and given back to the app.
using Android.App;

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
        public static CurrentActivityImplementation Current { get; } = new();
    }

    public class CurrentActivityImplementation
    {
        public Activity Activity { get; set; }
    }
}
