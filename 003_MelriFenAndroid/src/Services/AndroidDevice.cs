/*
 * Supplies Android-specific device details to shared code: a country-dependent social page opener,
 * a cached hardware id from secure settings, a maps key from string resources and fixed store
 * identifiers. OpenFacebookPage reads the current country from the injected country manager on
 * each call, so a country change affects the next page opened.
 */
using Android.App;
using Android.Provider;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Android.Services;

public class AndroidDevice : IDevice    
{
    private readonly ICountryManager _countryManager;
    private string? _deviceId;

    public AndroidDevice(ICountryManager countryManager)
    {
        _countryManager = countryManager;
    }


    public string GetString()
    {
        return "YOUR_SECRET_VALUE";
    }

    public async Task OpenFacebookPage()
    {
        string facebookUrl;
        string fbId;
        // Any country other than LT, LV or EE falls through to the last branch.
        if (_countryManager.CurrentCountry == CountryCode.LT)
        {
            facebookUrl = "https://www.facebook.com/MelriFenCarSharing";
            fbId = "YOUR_FACEBOOK_PAGE_ID_LT";
        }
        else if (_countryManager.CurrentCountry == CountryCode.LV)
        {
            facebookUrl = "https://www.facebook.com/MelriFenLatvia/";
            fbId = "YOUR_FACEBOOK_PAGE_ID_LV";
        }
        else if (_countryManager.CurrentCountry == CountryCode.EE)
        {
            facebookUrl = "https://www.facebook.com/MelriFenEstonia/";
            fbId = "YOUR_FACEBOOK_PAGE_ID_EE";
        }
        else
        {
            facebookUrl = "https://www.facebook.com/MelriFenPL";
            fbId = "YOUR_FACEBOOK_PAGE_ID_PL";
        }

        // The app link is tried first and the web address only if that cannot be opened; if
        // neither can be opened, the method returns without opening anything.
        var openScheme = $"fb://page/{fbId}";
        if (await Launcher.CanOpenAsync(openScheme))
        {
            await Launcher.OpenAsync(openScheme);
        }
        else if (await Launcher.CanOpenAsync(facebookUrl))
        {
            await Launcher.OpenAsync(facebookUrl);
        }
    }

    public string GetDeviceId()
    {
        // The first non-null id is kept for the life of this instance; a null result is not
        // cached, so the next call queries settings again.
        if (_deviceId is not null)
        {
            return _deviceId!;
        }

        var context = Application.Context;

        #pragma warning disable XA0001
        string? android_id = Settings.Secure.GetString(context.ContentResolver, Settings.Secure.AndroidId);
        #pragma warning restore XA0001

        _deviceId = android_id;

        return android_id!;
    }

    public string MapId
    {
        get
        {
            var context = Application.Context;
            return context.GetString(Resource.String.google_maps_key);
        }
    }

    public string GetStoreName => "Google Play";
    public string AppStoreId => "com.gardatro.melrifen";
}
