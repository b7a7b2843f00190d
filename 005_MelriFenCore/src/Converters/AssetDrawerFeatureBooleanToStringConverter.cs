/*
 * Turns a boolean into translated display text, giving the translated "No" text for false and the
 * translated "Yes" text for true.
 */
using MelriFen.Core.Extensions;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace MelriFen.Core.Converters
{
    public class AssetDrawerFeatureBooleanToStringConverter : MvxValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value)
            {
                return Texts.No.GetTranslated();
            }

            return Texts.Yes.GetTranslated();
        }
    }
}
