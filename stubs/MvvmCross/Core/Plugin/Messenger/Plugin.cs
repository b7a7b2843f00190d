// Stand-in for MvvmCross.Plugin.Messenger (package MvvmCross.Plugin.Messenger).
namespace MvvmCross.Plugin.Messenger
{
    [MvxPlugin]
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
        }
    }
}
