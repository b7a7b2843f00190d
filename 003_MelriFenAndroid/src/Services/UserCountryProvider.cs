using System.Globalization;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal.Country;

namespace MelriFen.Android.Services
{
    /// <summary>
    /// Takes the country of the device's region setting; a region the app does not serve gives
    /// None, so the caller falls back to its default country.
    /// </summary>
    public class UserCountryProvider : IUserCountryProvider
    {
        public CountryCode TryToGetUserCountry()
        {
            var region = RegionInfo.CurrentRegion.TwoLetterISORegionName;

            return System.Enum.TryParse<CountryCode>(region, true, out var countryCode)
                   && countryCode is CountryCode.EE or CountryCode.LV or CountryCode.LT
                ? countryCode
                : CountryCode.None;
        }
    }
}
