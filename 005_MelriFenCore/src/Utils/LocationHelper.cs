using MelriFen.Core.Enum;

namespace MelriFen.Core.Utils
{
    public static class LocationHelper
    {
        /// <summary>
        /// Which of the app's countries a map point lies in, by the countries' latitude bands
        /// (Lithuania up to 56.45°N, Latvia up to 57.55°N, Estonia above) within their longitude
        /// span; Unknown outside them.
        /// </summary>
        public static CountryCode GetLocationCountry(double latitude, double longitude)
        {
            if (longitude < 20.9 || longitude > 28.3 || latitude < 53.89 || latitude > 59.7)
            {
                return CountryCode.Unknown;
            }

            if (latitude <= 56.45)
            {
                return longitude <= 26.9 ? CountryCode.LT : CountryCode.Unknown;
            }

            if (latitude <= 57.55)
            {
                return CountryCode.LV;
            }

            return longitude >= 21.7 ? CountryCode.EE : CountryCode.Unknown;
        }
    }
}
