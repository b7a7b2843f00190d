/*
 * A cookie-settings row that holds its title, type and check state, and sends check changes for
 * two types through a consent service first. SetChecked resolves the matching consent service from
 * the MvvmCross IoC container on first use and asks it to apply the new value. Only when that
 * succeeds does it store the value and run UpdateCookiePreferences. When the service refuses, it
 * still raises IsChecked changed, so a bound checkbox returns to the stored value.
 */
using System;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal.Platform;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

public class CookieDetailsItemViewModel : MvxNotifyPropertyChanged
{
    /// <summary>
    /// Both consent services are resolved lazily and then cached; if no IoC provider exists they
    /// stay null.
    /// </summary>
    private IFacebookConsents? _facebookConsents;
    private IFirebaseAnalyticsConsents? _firebaseAnalyticsConsents;

    public string Title { get; set; } = null!;
    public CookiesDetailedType DetailedType { get; set; } = default!;
    public bool IsChecked { get; set; }
    public bool IsEnabled { get; set; }
    public bool IsLast { get; set; }

    [JsonIgnore]
    public MvxCommand UpdateCookiePreferences { get; set; } = null!;

    /// <summary>
    /// Setting value needs to be called through this method to ensure that any consent dependencies are set correctly.
    /// </summary>
    public async Task SetChecked(bool value)
    {
        if (DetailedType == CookiesDetailedType.FacebookPixel)
        {
            if (_facebookConsents == null)
            {
                _facebookConsents = Mvx.IoCProvider?.Resolve<IFacebookConsents>();
            }

            // A null service is treated as success (true), so the checkbox value is still applied
            // without any consent call.
            var wasConsentUpdated = await (_facebookConsents?.SetConsents(value) ?? Task.FromResult(true));
            // if consent was not updated, do not update the checkbox
            if (!wasConsentUpdated)
            {
                await RaisePropertyChanged(nameof(IsChecked));
                return;
            }
        }
        else if (DetailedType == CookiesDetailedType.GA4)
        {
            if (_firebaseAnalyticsConsents == null)
            {
                _firebaseAnalyticsConsents = Mvx.IoCProvider?.Resolve<IFirebaseAnalyticsConsents>();
            }

            // Unlike the Facebook call, this consent call is synchronous and returns its bool
            // directly.
            var wasConsentUpdated = _firebaseAnalyticsConsents?.SetConsents(value) ?? true;
            // if consent was not updated, do not update the checkbox
            if (!wasConsentUpdated)
            {
                await RaisePropertyChanged(nameof(IsChecked));
                return;
            }
        }

        IsChecked = value;
        // Runs after IsChecked already holds the new value, so the preferences update sees the
        // changed state.
        UpdateCookiePreferences?.Execute();
        await RaisePropertyChanged(nameof(IsChecked));
    }
}
