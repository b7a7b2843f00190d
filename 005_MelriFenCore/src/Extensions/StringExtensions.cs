/*
 * Helpers for capitalising strings and validating money amount text.
 */
using System;
using System.Globalization;
using System.Linq;

namespace MelriFen.Core.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The input must be non-empty, because First throws otherwise; "hello" gives "Hello".
        /// </summary>
        public static string FirstLetterToUpper(this string input)
        {
            return input.First().ToString().ToUpper() + input.Substring(1);
        }

        public static string ToTitleCase(this string input)
        {
            // Lowercasing first matters because ToTitleCase leaves all-caps words unchanged; "NEW
            // YORK" gives "New York".
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }

        public static bool IsValidMoneyAmount(this string input, decimal maxAmount, decimal maxDigitsAfterDecimal)
        {
            var isValid = true;
            decimal result = default;
            bool parseResult = false;

            // Commas become points, so "12,5" and "12.5" both parse, while signs and thousands
            // separators make parsing fail.
            input = input.Replace(",", ".");
            parseResult = decimal.TryParse(input, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result);

            var decimalPointIndex = input.LastIndexOf(".");
            var numDigitsAfterDecimalPoint = decimalPointIndex != -1 ? input.Substring(decimalPointIndex + 1).Length : 0;

            // Empty input counts as valid with an amount of 0. With two decimals allowed, "10.55"
            // passes and "10.555" fails.
            if (input == string.Empty || parseResult)
            {
                isValid = maxAmount >= result && numDigitsAfterDecimalPoint <= maxDigitsAfterDecimal;
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }

    }
}
