/*
 * Starts the MvvmCross app. The constructor gives the static Logger two callbacks that attach the
 * current user name and country to log entries. The first navigation logs whether this launch
 * followed a restart, clears that flag, marks the start as normal and opens MainViewModel.
 */
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace MelriFen.Core
{
    public class AppStart : MvxAppStart
    {
        private readonly IAuthorizeService _authorizeService;
        private bool _appStartedNormally;
        public bool AppStartedNormally => _appStartedNormally;

        public AppStart(IMvxApplication application, 
            IMvxNavigationService navigationService,
            IAuthorizeService authorizeService,
            ICountryManager countryManager) : base(application, navigationService)
        {
            _authorizeService = authorizeService;
            // Both resolvers are lambdas, so they read the user and country at every log call
            // rather than once here. When no user is signed in, ?. yields a null name.
            Logger.UserNameResolver = () =>
            {
                return _authorizeService.CurrentUser?.Username;
            };
            Logger.CountryResolver = () =>
            {
                return countryManager.CurrentCountry.ToString();
            };
        }

        protected override Task NavigateToFirstViewModel(object hint = null)
        {
            // The restart flag is read and then reset, so only the first launch after a restart
            // logs the restart message.
            if (PreferencesHelper.GetAppRestartedFlag())
            {
                Logger.Info("Application started after restart");
                PreferencesHelper.SetAppRestartedFlag(false);
            }
            else
            {
                Logger.Info("Application started");
            }
            // Set before navigating, so AppStartedNormally is already true while MainViewModel is
            // being shown.
            _appStartedNormally = true;
            // Blocks until navigation finishes, so the returned task is already completed and has
            // nothing left to await.
            NavigationService.Navigate<MainViewModel>().GetAwaiter().GetResult();
            return Task.CompletedTask;
        }
    }
}
