/*
 * Starts the Valdalor process with the current country's live setting and re-raises the service's
 * Completed event as this provider's own. StartProcess gives the Android service the application
 * context and initializes it before starting. An exception from starting is logged, and the user
 * sees a generic error notification instead of an exception.
 */
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Utils;
using MvvmCross;
using Valdalor.Android;
using Valdalor.Core;

namespace MelriFen.Android.Services;

public class ValdalorProviderService : IValdalorProviderService
{
    private readonly IValdalorService _valdalorService;
    private readonly ICountryManager _countryManager;

    public ValdalorProviderService(IValdalorService valdalorService, ICountryManager countryManager)
    {
        _valdalorService = valdalorService;
        _countryManager = countryManager;
        // Subscribed in the constructor, so completions are relayed whenever they arrive, with
        // this provider as the sender.
        _valdalorService.Completed += (s, e) =>
        {
            Completed?.Invoke(this, EventArgs.Empty);
        };
    }
    
    public event EventHandler Completed;
    
    public void StartProcess(string token)
    {
        Logger.Trace($"Starting Valdalor process: {_countryManager.CurrentCountryConfig.ValdalorLive}");
        var service = _valdalorService as ValdalorAndroidService;
        // SetContext and Init run before the try, so an exception from either reaches the caller
        // rather than the error notification.
        service.SetContext(global::Android.App.Application.Context);
        _valdalorService.Init(_countryManager.CurrentCountryConfig.ValdalorLive);
        
        try
        {
            _valdalorService.StartProcess(token);
        }
        catch (Exception e)
        {
            Mvx.IoCProvider.Resolve<INotificationService>().UnknownErrorAsync();
            Logger.Error(e.Message);
        }
    }
}
