/*
 * Checks and requests location, camera and photo-library permissions on the main thread, turning
 * any exception into a logged error and a false result. Successful requests raise the static
 * PermissionGranted event with a null sender and the permission name as its argument, so
 * subscribers learn of grants made through these helpers.
 */
using Plugin.Media.Abstractions;

namespace MelriFen.Core.Utils;

public static class PermissionsHelper
{
    public static event EventHandler<string> PermissionGranted;

    public static async Task<bool> CheckLocationPermission()
    {
        return await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            try
            {
                var status = await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    return await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                });
                // On iOS a Disabled status is also reported as allowed; on other platforms only
                // Granted counts.
                return (status == PermissionStatus.Granted) || (DeviceInfo.Platform == DevicePlatform.iOS && status == PermissionStatus.Disabled);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return false;
            }
        });
    }

    public static async Task<bool> CheckAndRequestLocationPermission(bool isLocationPrecise)
    {
        return await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            try
            {
                var statusBeforeRequest = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                var status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();

                // Settings open instead when the request left a non-granted status unchanged, for
                // example Denied before and Denied after, or when location was already granted but
                // isLocationPrecise is false.
                if ((statusBeforeRequest is not PermissionStatus.Granted &&
                     statusBeforeRequest == status) ||
                    (statusBeforeRequest == PermissionStatus.Granted &&
                     !isLocationPrecise))
                {
                    AppInfo.ShowSettingsUI();
                    return false;
                }
                else
                {
                    // Status is read again after the request; when it was already granted and
                    // isLocationPrecise is true, this path still raises PermissionGranted.
                    if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() ==
                        PermissionStatus.Granted) // refresh permission status after request
                    {
                        PermissionGranted?.Invoke(null, "LocationWhenInUse");
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return false;
            }
        });
    }

    public static async Task<bool> CheckAndRequestCameraPermission()
    {
        return await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            try
            {
                // An existing grant returns true without raising PermissionGranted; the event
                // fires only when the request itself yields Granted. The photo-library method
                // follows the same pattern.
                if (await Permissions.CheckStatusAsync<Permissions.Camera>() == PermissionStatus.Granted)
                {
                    return true;
                }

                var status = await Permissions.RequestAsync<Permissions.Camera>();
                if (status == PermissionStatus.Granted)
                {
                    PermissionGranted?.Invoke(null, "Camera");
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return false;
            }
        });
    }

    public static async Task<bool> CheckAndRequestMediaLibraryPermission()
    {
        return await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            try
            {
                if (await Permissions.CheckStatusAsync<Permissions.Photos>() == PermissionStatus.Granted)
                {
                    return true;
                }

                var status = await Permissions.RequestAsync<Permissions.Photos>();

                if (status == PermissionStatus.Granted)
                {
                    PermissionGranted?.Invoke(null, "Photos");
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return false;
            }
        });
    }
}
