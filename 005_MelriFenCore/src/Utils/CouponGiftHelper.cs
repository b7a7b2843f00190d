using System.Collections.Generic;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Country;
using MvvmCross;

namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Kinds of coupon as the discounts carry them (CouponType).
    /// </summary>
    public static class MobileCouponTypes
    {
        public const int SingleUse = 1;
        public const int MultiUse = 2;
    }

    public static class CouponGiftHelper
    {
        /// <summary>
        /// Joins the parts a coupon or gift gives: money, free minutes and free kilometres, e.g.
        /// "5.00 € + 30 min + 10 km". Missing or zero parts are left out.
        /// </summary>
        public static string GetFormattedTotalValue(decimal? value, int? freeMinutes, int? freeKm)
        {
            var parts = new List<string>();
            if (value.GetValueOrDefault() > 0)
            {
                var currency = Mvx.IoCProvider?.Resolve<ICountryManager>()?.CurrentCountryConfig?.CurrencySymbol ?? string.Empty;
                parts.Add($"{value.Value:F2} {currency}".Trim());
            }

            if (freeMinutes.GetValueOrDefault() > 0)
            {
                parts.Add($"{freeMinutes.Value} {"TranslatedAndFormattedTimeSpanMinutes".GetTranslated()}");
            }

            if (freeKm.GetValueOrDefault() > 0)
            {
                parts.Add($"{freeKm.Value} km");
            }

            return string.Join(" + ", parts);
        }
    }
}
