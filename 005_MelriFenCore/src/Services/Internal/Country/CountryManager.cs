/*
 * Keeps the app's selected country and the settings bundle built for it. The constructor restores
 * the saved choice from Preferences, falling back to the user's detected country or LT, and builds
 * the matching CountryConfig. If that throws, only CurrentCountry is set to LT and
 * CurrentCountryConfig stays null. SetCountry first assigns the new config and code, then awaits a
 * login and an app-settings reload through services resolved from the MvvmCross container. After
 * that it queues a CountryChangedMessage on the main thread and finally saves the code to
 * Preferences.
 */
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Utils;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Internal.Country;

public class CountryManager : ICountryManager
{
    private readonly IMvxMessenger _mvxMessenger;
    private readonly IUserCountryProvider _userCountryProvider;

    public CountryManager(IMvxMessenger mvxMessenger, IUserCountryProvider userCountryProvider)
    {
        _mvxMessenger = mvxMessenger;
        _userCountryProvider = userCountryProvider;
        try
        {
            // The default argument is evaluated before Preferences.Get runs, so the user-country
            // provider is queried even when a saved country exists. The stored value is the enum's
            // int, cast back here.
            var selectedCountryCode = (CountryCode)Preferences.Get("SelectedCountry", (int)GetUserDefaultCountry());
            CurrentCountryConfig = BuildCountryConfig(selectedCountryCode);
            CurrentCountry = selectedCountryCode;
        }
        catch (Exception)
        {
            // Preferenced do not work in UnitTest
            CurrentCountry = CountryCode.LT;
        }
    }

    public CountryCode CurrentCountry { get; private set; }

    /// <summary>
    /// Maps LV to Latvia and EE to Estonia; LT, None and any other value map to Lithuania.
    /// </summary>
    public CountryName CurrentCountryName
    {
        get
        {
            switch (CurrentCountry)
            {
                case CountryCode.LV:
                    return CountryName.Latvia;
                case CountryCode.EE:
                    return CountryName.Estonia;
                case CountryCode.None:
                default:
                    return CountryName.Lithuania;
            }
        }
    }

    public CountryConfig CurrentCountryConfig { get; private set; }

    /// <summary>
    /// Returns at once when the code is unchanged, so nothing runs: no login, no settings reload,
    /// no message and no preference write. Any exception is logged and swallowed, and steps already
    /// done stay done. For example, if the login throws, CurrentCountry and the config already hold
    /// the new country but the preference is not written, so the next launch restores the previous
    /// country.
    /// </summary>
    public async Task SetCountry(CountryCode countryCode)
    {

        try
        {
            if (CurrentCountry == countryCode)
            {
                return;
            }

            CurrentCountryConfig = BuildCountryConfig(countryCode);

            CurrentCountry = countryCode;

            // Login into new country automatically
            await Mvx.IoCProvider.Resolve<IAuthorizeService>().LoginIntoCountryIfNeeded(CurrentCountry);

            // Load settings
            await Mvx.IoCProvider.Resolve<IAppSettingsService>().LoadAppSettings();

            // Notify all views
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // BeginInvokeOnMainThread only queues the publish, so subscribers may run after
                // Preferences.Set below. The message carries the requested code.
                _mvxMessenger.Publish(new CountryChangedMessage(this, countryCode));
            });

            // Reached only when the login and settings load finished without throwing.
            Preferences.Set("SelectedCountry", (int)countryCode);
        }
        catch (Exception e)
        {
            Logger.Error(e);
        }
    }

    private CountryConfig BuildCountryConfig(CountryCode countryCode)
    {
        // LV and EE get their own values. None, LT and any unmatched value share the LT block.
        // ReferralUrl holds a {0} placeholder for a formatted value.
        var config = countryCode switch
        {
            CountryCode.LV => new CountryConfig()
            {
                AppUrl = "https://backend-lv.sharing.example/",
                WebSocketUrl = "https://websocket-hub-lv.sharing.example/api/MainHub",
                SupportEmailAddress = "info@sharing-lv.example",
                SupportFaqAddress = "https://help.sharing.example/lv/",
                SupportFaqEnUrl = "https://help.sharing.example/en/",
                SupportMessengerId = "ExamplePageLatvia",
                SupportPhoneNumber = "+37100000000",
                CurrencySymbol = "€",
                NativeLanguage = "LV",
                SelfServiceUrl = "https://selfservice.sharing-lv.example",
                ValdalorLive = true,
                ReferralUrl = "https://invite.sharing-lv.example/{0}",
            },
            CountryCode.EE => new CountryConfig()
            {
                AppUrl = "https://backend-ee.sharing.example/",
                WebSocketUrl = "https://websocket-hub-ee.sharing.example/api/MainHub",
                SupportEmailAddress = "info@sharing-ee.example",
                SupportFaqAddress = "https://help.sharing.example/et/",
                SupportFaqEnUrl = "https://help.sharing.example/en/",
                SupportMessengerId = "ExamplePageEstonia",
                SupportPhoneNumber = "+3720000000",
                CurrencySymbol = "€",
                NativeLanguage = "ET",
                SelfServiceUrl = "https://selfservice.sharing-ee.example",
                ValdalorLive = true,
                ReferralUrl = "https://invite.sharing-ee.example/{0}",
            },
            CountryCode.None or CountryCode.LT or _ => new CountryConfig()
            {
                AppUrl = "https://backend-lt.sharing.example/",
                WebSocketUrl = "https://websocket-hub-lt.sharing.example/api/MainHub",
                SupportEmailAddress = "info@sharing-lt.example",
                SupportFaqAddress = "https://help.sharing.example/lt/",
                SupportFaqEnUrl = "https://help.sharing.example/en/",
                SupportMessengerId = "000000000000000",
                SupportPhoneNumber = "+37000000000",
                CurrencySymbol = "€",
                NativeLanguage = "LT",
                SelfServiceUrl = "https://selfservice.sharing-lt.example",
                ValdalorLive = true,
                ReferralUrl = "https://referral.sharing-lt.example/{0}",
            }
        };
        // MELRIFEN_BACKEND_URL / MELRIFEN_HUB_URL, when set, point the app at another backend and hub.
        config.AppUrl = Environment.GetEnvironmentVariable("MELRIFEN_BACKEND_URL") ?? config.AppUrl;
        // The overrides are applied after the switch, so they win for every country. A fresh
        // object is built on each call, so nothing carries over from the previous country.
        config.WebSocketUrl = Environment.GetEnvironmentVariable("MELRIFEN_HUB_URL") ?? config.WebSocketUrl;
        return config;
    }

    /// <summary>
    /// Turns the provider's None into LT, so the constructor's fallback is never None.
    /// </summary>
    private CountryCode GetUserDefaultCountry()
    {
        var userCountryCode = _userCountryProvider.TryToGetUserCountry();

        if (userCountryCode == CountryCode.None)
        {
            return CountryCode.LT; // Use default country
        }

        return userCountryCode;
    }
}

/// <summary>
/// With every property required, each object initializer must set all twelve. The public setters
/// let BuildCountryConfig overwrite the two URLs after construction.
/// </summary>
public class CountryConfig
{
    public required string AppUrl { get; set; }
    public required string WebSocketUrl { get; set; }
    public required string CurrencySymbol { get; set; }
    public required bool ValdalorLive { get; set; }
    public required string SupportMessengerId { get; set; }
    public required string SupportPhoneNumber { get; set; }
    public required string SupportEmailAddress { get; set; }
    public required string SupportFaqEnUrl { get; set; }
    public required string SupportFaqAddress { get; set; }
    public required string ReferralUrl { get; set; }
    public required string NativeLanguage { get; set; }
    public required string SelfServiceUrl { get; set; }
}
