// Stand-in for MvvmCross's Android platform (package MvvmCross.Plugin.Visibility, Android part).
using Android.Views;
using MvvmCross.UI;

namespace MvvmCross.Platforms.Android
{
    /// <summary>
    /// MvxVisibility as the view's own ViewStates: collapsed is Gone, hidden is Invisible.
    /// </summary>
    public class MvxAndroidVisibility : IMvxNativeVisibility
    {
        public object ToNative(MvxVisibility visibility) => ToViewStates(visibility);

        public static ViewStates ToViewStates(MvxVisibility visibility)
        {
            switch (visibility)
            {
                case MvxVisibility.Visible:
                    return ViewStates.Visible;
                case MvxVisibility.Hidden:
                    return ViewStates.Invisible;
                default:
                    return ViewStates.Gone;
            }
        }
    }
}
