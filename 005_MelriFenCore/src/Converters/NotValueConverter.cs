/*
 * Negates a bound boolean in both directions, so a two-way binding to the inverse of a property
 * stays consistent.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace MelriFen.Core.Converters
{
    public class NotValueConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
