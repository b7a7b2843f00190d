/*
 * Runs the add-driver-license flow through an external SDK driven by the provider service. The
 * continue command checks network, then camera permission, then asks the license service for a
 * token and passes it, with the current country config, to the provider service to start the
 * process. The Completed handler is attached only after a token is received, and it detaches
 * itself when it runs. It then publishes a DriverLicenseAddedMessage on the main thread, notifies
 * the license service, closes this screen and opens DriverLicenseViewModel.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MvvmCross.Commands;
using Plugin.Permissions;
using Xamarin.Essentials;
using MainThread = Xamarin.Essentials.MainThread;

namespace MelriFen.Core.ViewModels.Profile.DriverLicense
{
    public class AddDriverLicenseViewModel : BaseViewModel
    {
        private readonly IDriverLicenseService _driverLicenseService;
        private readonly IDriverLicenseProviderService _driverLicenseProviderService;
        private readonly INotificationService _notificationService;
        private readonly ICountryManager _countryManager;
        private AsyncCommand continueCommand;

        public AddDriverLicenseViewModel(IDriverLicenseService driverLicenseService,
            IDriverLicenseProviderService driverLicenseProviderService,
            INotificationService notificationService,
            ICountryManager countryManager)
        {
            _driverLicenseService = driverLicenseService;
            _driverLicenseProviderService = driverLicenseProviderService;
            _notificationService = notificationService;
            _countryManager = countryManager;

            ContinueCommand = new AsyncCommand(StartAddingDriverLicense);
        }

        public AsyncCommand ContinueCommand
        {
            get => continueCommand;
            private set => continueCommand = value;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure: no network shows a notice, and a
        /// camera permission that is refused after the request shows a dialog instead of starting
        /// the SDK.
        /// </summary>
        private async Task StartAddingDriverLicense()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await _notificationService.InfoAsync(LanguageExtensions.GetTranslated(L.Message.NoInternetConnection));
            }
            else if (await PermissionsHelper.CheckAndRequestCameraPermission())
            {
                await SdkStart();
            }
            else
            {
                // The MvxCommand passed as the last argument opens the app's settings page through
                // CrossPermissions, so the user can grant camera access there.
                await CommonService.NotificationService.DialogAsync(
                    string.Empty,
                    LanguageExtensions.GetTranslated(L.Message.CameraAccessDeniedPleaseAllowAccessInSettings),
                    null,
                    LanguageExtensions.GetTranslated(L.Reservation.Open),
                    null,
                    LanguageExtensions.GetTranslated(L.Button.Cancel),
                    null,
                    new MvxCommand(() => CrossPermissions.Current.OpenAppSettings()));
            }
        }

        private async Task SdkStart()
        {
            EventTracker.IdentityStarted();
            // The token is requested before subscribing, so a failed request only shows the
            // response message and leaves Completed without this handler.
            var response = await _driverLicenseService.GetValdalorToken();
            if (response.Success)
            {
                // The subscription comes before StartProcess so that any completion raised by the
                // process is caught.
                _driverLicenseProviderService.Completed += SdkEnd;
                _driverLicenseProviderService.StartProcess(response.Result, _countryManager.CurrentCountryConfig);
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(response.Message);
            }
        }

        private async void SdkEnd(object sender, EventArgs e)
        {
            // Detaching first limits each subscription to one completion, so repeated attempts do
            // not stack handlers and each start subscribes again.
            _driverLicenseProviderService.Completed -= SdkEnd;
            // BeginInvokeOnMainThread queues the message without waiting, so the navigation below
            // does not wait for it to be published.
            MainThread.BeginInvokeOnMainThread(LocalMessageAndRefreshing);
            _driverLicenseService.ValdalorCompleted();
            try
            {
                // On Android, closing and navigating wait one second longer than on other
                // platforms.
                if (App.RuntimePlatform == RuntimePlatform.Android)
                {
                    await Task.Delay(1000);
                }
                await Navigation.Close(this);
                await Navigation.Navigate<DriverLicenseViewModel>();
            }
            catch (Exception ex)
            {
                // Errors from closing or navigating are logged here because this async void
                // handler has no caller that could observe them.
                Logger.Error(ex, Logs.DRIVERS_LICENSE_SDK, Logs.SDK_END, 91);
            }
        }
        private void LocalMessageAndRefreshing()
        {
            CommonService.Messenger.Publish(new DriverLicenseAddedMessage(this));
        }
    }
}
