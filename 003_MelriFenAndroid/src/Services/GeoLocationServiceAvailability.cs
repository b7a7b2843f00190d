/*
 * Reports whether location can be used on Android and guides the user to turn it on. Location
 * counts as available only when permission is granted and the GPS provider is enabled.
 * ShowNoGpsUserDialog shows a two-button alert. If GPS is off, its action asks Google Play
 * services to check the location settings, and a failed check can raise a system dialog through
 * FailureListener. If GPS is on, the action requests permission instead. RequestForActivation does
 * nothing on a device without Google Play services.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Tasks;
using Microsoft.Maui.ApplicationModel;
using LocationRequest = Android.Gms.Location.LocationRequest;
using LocationServices = Android.Gms.Location.LocationServices;
using LocationSettingsRequest = Android.Gms.Location.LocationSettingsRequest;

namespace MelriFen.Android.Services;

public class GeoLocationServiceAvailability : IGeoLocationServiceAvailability
{
    private readonly INotificationService _notificationService;

    public GeoLocationServiceAvailability(INotificationService notificationService)
    {
        _notificationService = notificationService;
    }

    public async Task<bool> IsLocationAvailable()
    {
        // The permission check runs first, and because && short-circuits, the GPS check runs only
        // when permission is granted.
        return await PermissionsHelper.CheckLocationPermission() && IsServiceEnabled();
    }
    
    public bool IsServiceEnabled()
    {
        var locationManager = (LocationManager) Application.Context.GetSystemService(Context.LocationService);
        // Only the GPS provider counts, so a device with network location on but GPS off reports
        // false.
        return locationManager.IsProviderEnabled(LocationManager.GpsProvider);
    }

    public bool IsPreciseLocationEnabled()
    {
        // Always true, so the permission request made from the dialog always receives true.
        return true;
    }

    public void RequestForActivation()
    {
        if (!IsGooglePlayServicesInstalled())
        {
            return;
        }
        
        var locationRequest = LocationRequest.Create();
        // The settings check uses a high-accuracy request. If the device settings don't meet it,
        // the task fails and FailureListener handles the failure.
        locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);

        var builder = new LocationSettingsRequest.Builder().AddLocationRequest(locationRequest);

        LocationServices
            .GetSettingsClient(Platform.CurrentActivity)
            .CheckLocationSettings(builder.Build())
            .AddOnFailureListener(new FailureListener());
    }

    public Task<bool> ShowNoGpsUserDialog()
    {
        var asyncCommand = new AsyncCommand(async () =>
        {
            // The check runs again when the button is pressed, so the branch follows the GPS state
            // at that moment rather than when the dialog was built.
            if (!IsServiceEnabled())
            {
                RequestForActivation();
            }
            else
            {
                await PermissionsHelper.CheckAndRequestLocationPermission(IsPreciseLocationEnabled());
            }
        });
        
        var okButtonConfig = new PopoverButtonConfig(
            "NotificationsOk".GetTranslated(), PopoverButtonActionType.Secondary);

        // The label is chosen when the dialog is built; it matches the command's branch only if
        // GPS has not changed before the button is pressed.
        var actionButtonConfig = new PopoverButtonConfig(IsServiceEnabled() 
            ? "NotificationsSettings".GetTranslated() 
            : "NotificationsEnableGps".GetTranslated(), PopoverButtonActionType.Primary, asyncCommand);
        
        // Returns the notification service's alert task; the command runs separately when the
        // action button is used.
        return _notificationService.AlertAsync("NearbyViewModel.NoGPS".GetTranslated(), string.Empty, 
            new List<PopoverButtonConfig>
            {
                okButtonConfig,
                actionButtonConfig
            });
    }
    
    private bool IsGooglePlayServicesInstalled()
    {
        var googleApi = (GoogleApiAvailabilityLight) GoogleApiAvailability.Instance;
        var queryResult = googleApi.IsGooglePlayServicesAvailable(Platform.AppContext);

        return queryResult == ConnectionResult.Success;
    }

    public async Task<bool> ArePermissionsGranted()
    {
        return await PermissionsHelper.CheckLocationPermission();
    }
    
    private class FailureListener : Java.Lang.Object, IOnFailureListener
    {
        /// <summary>
        /// Only a resolvable failure leads to a dialog; any other failure is ignored.
        /// </summary>
        public void OnFailure(Java.Lang.Exception e)
        {
            if ((e is ResolvableApiException resolvable))
            {
                try
                {
                    // Passes 1 as the request code for the activity result. If the intent cannot
                    // be sent, the error is swallowed and the user sees no dialog.
                    resolvable.StartResolutionForResult(Platform.CurrentActivity, 1); // dialog with user action: enable precise location
                }
                catch (IntentSender.SendIntentException)
                {
                    // Ignore the error
                }
            }
        }
    }
}
