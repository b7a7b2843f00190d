/*
 * Wraps the fingerprint plugin for shared code and keeps the user's opt-in as a boolean preference
 * under "useBiometrics". The constructor installs an activity resolver so the plugin can show its
 * prompt. UseBiometrics points that resolver at the registration permission view for one prompt
 * and then clears it, so later prompts use the main view again.
 */
using Android.App;
using MelriFen.Core.Services.Internal.Biometrics;
using MelriFen.Core.Services.Internal.Passcode;
using Microsoft.Maui.Storage;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace MelriFen.Android.Services;

public class BiometricsService : IBiometricsService
{
    private Activity? _activity;

    public BiometricsService()
    {
        CrossFingerprint.SetCurrentActivityResolver(() => GetActivity());
    }

    public async Task<bool> AuthenticateWithBiometrics()
    {
        // Alternative authentication is off, so the prompt offers no PIN or password fallback and
        // the result is true only for a biometric match.
        var authRequestConfig = new AuthenticationRequestConfiguration(
            "Verify your identity", "Unlock with biometric sensor")
        { AllowAlternativeAuthentication = false };

        var authenticationResult = await CrossFingerprint.Current.AuthenticateAsync(authRequestConfig);

        return authenticationResult.Authenticated;
    }

    public async Task<BiometricsType> IsBiometricsPossible()
    {
        var isBioMetricsAvailable = await CrossFingerprint.Current.IsAvailableAsync(false);

        if (isBioMetricsAvailable)
        {
            // Any available sensor is reported as TouchId; passing false checks availability
            // without alternative authentication.
            return BiometricsType.TouchId;
        }

        return BiometricsType.NotAvailable;
    }

    private Activity GetActivity()
    {
        if (_activity is not null)
        {
            return _activity;
        }

        return MainView.Instance!;
    }

    public bool IsUserGrantedAccessToUseBiometrics() => Preferences.Get("useBiometrics", false);

    public async Task UseBiometrics(bool enable)
    {
        if (!enable)
        {
            Preferences.Set("useBiometrics", false);
            return;
        }

        _activity = MelriFen.Android.Views.Registration.BiometryPermissionView.Instance;
        var success = await AuthenticateWithBiometrics();
        _activity = null;
        // A failed or cancelled prompt stores false, so the preference becomes true only after a
        // successful check.
        if (success)
        {
            Preferences.Set("useBiometrics", true);
        }
        else
        {
            Preferences.Set("useBiometrics", false);
        }
    }
}
