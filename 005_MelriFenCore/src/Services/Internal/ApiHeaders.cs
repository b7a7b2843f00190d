/*
 * Builds the values a request needs to identify its user, device and locale: a bearer
 * authorization header, the user name and passcode token, and a list of locale, app version,
 * platform, device id and country headers. User data comes from the authorization service, which
 * is resolved from the container on every call, so each value matches the login state at that
 * moment. Device and country data come from the services passed to the constructor. The translated
 * format string is read once in the constructor and returned unchanged afterwards.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http.Headers;
using System.Text;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MvvmCross;

namespace MelriFen.Core.Services.Internal
{
    public class ApiHeaders : IApiHeaders
    {
        private readonly string _format;

        private readonly IDevice _device;
        private readonly ICountryManager _countryManager;
        public ApiHeaders(IDevice device, ICountryManager countryManager)
        {
            _device = device;
            _countryManager = countryManager;
            // Read once here, so a later language change does not alter what GetFormat returns.
            _format = LanguageExtensions.GetTranslated("Format");
        }

        public AuthenticationHeaderValue GetAuthenticationHeader()
        {
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            // Either logged-in status gives a Bearer header with the current user's token; any
            // other status gives null.
            if (authorizeService.Status == AuthStatus.LoggedIn
                || authorizeService.Status == AuthStatus.LoggedInWithPasscode)
                return new AuthenticationHeaderValue("Bearer", authorizeService.CurrentUser.Token);

            return null;
        }

        public void AddRemainingHeaders(HttpRequestHeaders headers, long ticks, string token)
        {

            // These two values come from GetUser and the passcode lookup and may be null. They are
            // added without header validation, while the timestamp and token below go through the
            // validating Add.
            headers.TryAddWithoutValidation("UserName", GetUser());
            headers.TryAddWithoutValidation("PassCodeToken", GetPasscodeTokenHeader());
            headers.Add("DateTime", ticks.ToString());
            headers.Add("Token", token);

        }

        public void AddRemainingHeaders(IDictionary<string, string> headers, long ticks, string token)
        {
            // Uses the same four keys as the HttpRequestHeaders overload, and a null user name or
            // passcode token goes in as it is.
            headers.Add("UserName", GetUser());
            headers.Add("PassCodeToken", GetPasscodeTokenHeader());
            headers.Add("DateTime", ticks.ToString());
            headers.Add("Token", token);
        }

        public string GetPasscodeTokenHeader()
        {
            return Mvx.IoCProvider.Resolve<IAuthorizeService>().CurrentUser?.PasscodeToken;
        }

        public Api.Enum.DeviceType GetDeviceType()
        {
            // This is a numeric cast, so each platform value maps to the DeviceType member with
            // the same underlying number.
            return (Api.Enum.DeviceType)App.RuntimePlatform;
        }

        public List<KeyValuePair<string, string>> GetHeaders()
        {
            var headers = new List<KeyValuePair<string, string>>();
            // The culture "et-EE" is sent as "ee-EE". Any other UI culture is sent under its own
            // name, for example "de-DE".
            if (CultureInfo.CurrentUICulture.ToString() == "et-EE")
                headers.Add(new KeyValuePair<string, string>("Accept-Language", "ee-EE"));
            else
                headers.Add(new KeyValuePair<string, string>("Accept-Language", CultureInfo.CurrentUICulture.ToString()));
            headers.Add(new KeyValuePair<string, string>("App-Version", Microsoft.Maui.ApplicationModel.VersionTracking.CurrentVersion));
            // Software is "1" only when the device type's underlying value is 0, and "0" for every
            // other platform.
            headers.Add(new KeyValuePair<string, string>("Software", GetDeviceType() == 0 ? "1" : "0"));
            headers.Add(new KeyValuePair<string, string>("DeviceId", GetId()));
            headers.Add(new KeyValuePair<string, string>("Country", _countryManager.CurrentCountry.ToString()));

            return headers;
        }

        public List<string> GetValidSslSubjects()
        {
            // Returns the configured list itself rather than a copy, so a change made by one
            // caller is seen by every later caller.
            return AppConfig.VALID_SUBJECTS;
        }

        public List<string> GetCertificatePublicKeys()
        {
            // Returns the same list instance as GetValidSslSubjects.
            return GetValidSslSubjects();
        }

        public string GetId()
        {
            return _device.GetDeviceId();
        }

        public string GetString()
        {
            return _device.GetString();
        }

        public string GetFormat()
        {
            return _format;
        }

        public string GetUser()
        {
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            if (authorizeService.Status == AuthStatus.LoggedIn
                || authorizeService.Status == AuthStatus.LoggedInWithPasscode)
                return authorizeService.CurrentUser?.Username;

            return null;
        }
    }
}
