/*
 * Removes every character that is not a digit from a string; null or empty input is returned
 * unchanged.
 */
using System.Text.RegularExpressions;

namespace MelriFen.Api.Helpers
{
    public static class StringHelper
    {
        private static readonly Regex NotDigitsRegex = new Regex(@"[^\d]");

        public static string CleanNonDigits(this string input)
        {
            if (string.IsNullOrEmpty(input)) return input;
            return NotDigitsRegex.Replace(input, string.Empty);
        }
    }
}
