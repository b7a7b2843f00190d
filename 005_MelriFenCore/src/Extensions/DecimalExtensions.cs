/*
 * Formats a price with no decimals when it is whole and with two decimals otherwise, using the
 * current culture's separator: 5.00m gives "5" and 5.5m gives "5.50". A null price counts as zero.
 */
namespace MelriFen.Core.Extensions
{
    public static class DecimalExtensions
    {
        public static string GetFormattedPrice(this decimal? number)
        {
            return number.GetValueOrDefault().GetFormattedPrice();
        }

        public static string GetFormattedPrice(this decimal number)
        {
            return number.ToString(number % 1 == 0 ? "F0" : "F2");
        }
    }
}
