/*
 * Applies the user's tracking choice to the Facebook SDK and turns on app-event logging when it is
 * allowed. SetConsents switches automatic event logging, advertiser ID collection and auto-init
 * together, and fully initializes the SDK only when consent is granted. A failure is logged and
 * reported as false instead of being thrown.
 */
using Android.App;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using Com.Facebook.Appevents;
using MvvmCross.Platforms.Android.Views;

namespace MelriFen.Android.Services;

using Application = global::Android.App.Application;
    
/// <summary>
/// Sets facebook user consents based on whether they opt-in for tracking status
/// </summary>
public class FacebookConsents : IFacebookConsents
{
    public void InitializeSDK()
    {
        if (MvxAndroidApplication.Instance != null)
        {
            // Activation needs the MvvmCross application instance; if there is none, nothing is
            // activated.
            AppEventsLogger.ActivateApp(MvxAndroidApplication.Instance);
        }
    }

    public Task<bool> SetConsents(bool isGranted)
    {
        try
        {
            global::Com.Facebook.FacebookSdk.AutoLogAppEventsEnabled = isGranted;
            global::Com.Facebook.FacebookSdk.AdvertiserIDCollectionEnabled = isGranted;
            global::Com.Facebook.FacebookSdk.AutoInitEnabled = isGranted;

            // We don't have to initialize on DENY
            if (!isGranted)
            {
                return Task.FromResult(true);
            }

            global::Com.Facebook.FacebookSdk.FullyInitialize();
                
                
            // Events are activated only when the SDK reports that it is fully initialized and the
            // application instance exists.
            if (MvxAndroidApplication.Instance != null && global::Com.Facebook.FacebookSdk.IsFullyInitialized)
            {
                AppEventsLogger.ActivateApp(MvxAndroidApplication.Instance);
            }

            return Task.FromResult(true);
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
            return Task.FromResult(false);
        }
    }
}
