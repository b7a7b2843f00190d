/*
 * Binds a DateTime to text using the converter parameter as an exact format string, and parses
 * edited text back with the same format and the binding culture.
 */
using System;
using System.Globalization;
using MelriFen.Core.Extensions;
using MvvmCross.Converters;

namespace MelriFen.Core.Converters
{
    public class DateTimeToFormattedStringConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString((string)parameter); ;
        }

        protected override DateTime ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // When the text does not match the format, the value bound back is the local time one
            // hour from now.
            var defaultDate = DateTime.Now.AddHours(1);
            if (DateTime.TryParseExact(value, (string)parameter, culture, DateTimeStyles.None, out var parsedDate))
            {
                defaultDate = parsedDate;
            }
            return defaultDate;
        }
    }
}
