using System;
using System.Globalization;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    /// <summary>
    /// Picks one of two colours given as the parameter, a pair of colour strings ("#RRGGBB" or
    /// "#AARRGGBB"): the first for true, the second for false.
    /// </summary>
    public class BoolToColorConverter : MvxValueConverter<bool, System.Drawing.Color>
    {
        protected override System.Drawing.Color Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            var (trueColor, falseColor) = ((string, string))parameter;

            return System.Drawing.Color.FromArgb(global::Android.Graphics.Color.ParseColor(value ? trueColor : falseColor).ToArgb());
        }
    }
}
