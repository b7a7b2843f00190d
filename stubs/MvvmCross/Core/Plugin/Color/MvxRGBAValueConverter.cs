// Stand-in for MvvmCross.Plugin.Color (package MvvmCross.Plugin.Color).
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace MvvmCross.Plugin.Color
{
    /// <summary>
    /// Turns a hex colour string ("#RGB", "#RGBA", "#RRGGBB" or "#RRGGBBAA", the # optional)
    /// into a System.Drawing.Color; missing alpha is opaque. The platform's colour bindings turn
    /// that into their own colour. Anything else gives no colour (null).
    /// </summary>
    public class MvxRGBAValueConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string text)
                return null;

            var hex = text.Trim().TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            if ((hex.Length != 6 && hex.Length != 8)
                || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgba))
                return null;

            if (hex.Length == 6)
                rgba = (rgba << 8) | 0xFF;
            return System.Drawing.Color.FromArgb((int)(rgba & 0xFF), (int)(rgba >> 24), (int)((rgba >> 16) & 0xFF), (int)((rgba >> 8) & 0xFF));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("RGBA does not convert back");
        }
    }
}
