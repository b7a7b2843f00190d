using System;
using Android.Content;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Utils;
using MvvmCross;
using Valdalor.Android;
using Valdalor.Core;
using Plugin.CurrentActivity;
using Xamarin.Essentials;

namespace MelriFen.Android.Services
{
    /// <summary>
    /// Wraps the Valdalor service and re-raises its completion as this service's Completed event.
    /// </summary>
    public class DriverLicenseProviderService : IDriverLicenseProviderService
    {
        private readonly IValdalorService valdalorService;

        public event EventHandler Completed;

        public DriverLicenseProviderService(IValdalorService valdalorService)
        {
            this.valdalorService = valdalorService;
            // The handler is attached once here and never removed, so it lives as long as the
            // wrapped service.
            this.valdalorService.Completed += (s, e) => this.Completed?.Invoke(this, EventArgs.Empty);
        }

        public void StartProcess(string token, CountryConfig countryConfig)
        {
            var entry = "Starting Valdalor process: "+ countryConfig.ValdalorLive;
            Logger.Trace(entry);

            // Workaround for current core API from Valdalor
            var valdalorService = this.valdalorService as ValdalorAndroidService;

            // Context is set on the cast instance, so this line needs the injected service to be
            // an ValdalorAndroidService.
            valdalorService.SetContext(CrossCurrentActivity.Current.Activity);
            // Init must run before StartProcess, using the country's ValdalorLive setting.
            this.valdalorService.Init(countryConfig.ValdalorLive);

            try
            {
                this.valdalorService.StartProcess(token);
            }
            catch (Exception ex)
            {
                // A failed start shows a generic error notice and logs only the message, and
                // Completed is not raised.
                Mvx.IoCProvider.Resolve<INotificationService>().UnknownErrorAsync();
                Logger.Error(ex.Message);
            }
        }
    }
}
