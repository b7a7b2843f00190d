using System;
using System.Globalization;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    /// <summary>
    /// True gives a fully opaque alpha (1) and false a transparent one (0).
    /// </summary>
    public class BooleanToVisibiltyAlphaConverter : MvxValueConverter<bool, float>
    {
        protected override float Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? 1f : 0f;
        }
    }
}
