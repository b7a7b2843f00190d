// Stand-in for Microsoft.Maui.ApplicationModel.Platform (its Android part): the activity in front and
// the application's context, as the device stand-in hands them in through the hooks below.
using Android.App;
using Android.Content;

namespace Microsoft.Maui.ApplicationModel
{
    public static class Platform
    {
        /// <summary>Hook for the device stand-in: the activity in front, set as activities come to the front.</summary>
        public static Activity CurrentActivity { get; set; }

        /// <summary>Hook for the device stand-in: the application's context, set when the app is created.</summary>
        public static Context AppContext { get; set; }
    }
}
