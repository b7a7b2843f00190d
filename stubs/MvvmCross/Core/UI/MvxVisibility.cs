// Stand-in for MvvmCross (package MvvmCross): platform-independent visibility.
namespace MvvmCross.UI
{
    public enum MvxVisibility
    {
        Visible,
        Collapsed,
        Hidden
    }

    /// <summary>
    /// A platform registers this in the container to turn MvxVisibility into its own value
    /// (on Android a ViewStates), so visibility converters bind straight to native properties.
    /// </summary>
    public interface IMvxNativeVisibility
    {
        object ToNative(MvxVisibility visibility);
    }
}
