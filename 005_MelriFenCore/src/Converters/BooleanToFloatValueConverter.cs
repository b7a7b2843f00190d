/*
 * Maps a bound boolean to a float: true gives 1.0, and false gives 0.5 unless a float converter
 * parameter supplies another value.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace MelriFen.Core.Converters
{
    public class BooleanToFloatValueConverter : MvxValueConverter<bool, float>
    {
        public const float FalseAlphaValue = 0.5f;

        protected override float Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            float valueForFalseCase = FalseAlphaValue;
            // Only a boxed float overrides the default; a double such as 0.3 or the string "0.3"
            // fails this pattern, so 0.5 is kept.
            if (parameter is float optionalFalseValue)
            {
                valueForFalseCase = (float)optionalFalseValue;
            }
            
            return value == false ? valueForFalseCase : 1.0f;
        }
    }
}
