/*
 * Formats a decimal with at most two fraction digits and appends the binding parameter. For
 * example, 12.50 with "km" gives "12.5 km" in a dot-separator culture.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    public class DecimalWithParameterToStringConverter : MvxValueConverter<decimal, string>
    {
        protected override string Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
        {
            return $"{value:0.##} {(string)parameter}";
        }
    }
}
