/*
 * Ignores its input string and always returns the fixed Texts.__ value.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace MelriFen.Core.Converters
{
    public class SampleValueConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return Texts.__;
        }
    }
}
