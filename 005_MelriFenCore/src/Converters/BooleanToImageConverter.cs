/*
 * Maps a boolean to one of two image resource names given at construction, and maps a name back to
 * a boolean. The caller decides which names are used, so one class serves any pair of images.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace MelriFen.Core.Converters
{
    public class BooleanToImageConverter : MvxValueConverter<bool, string>
    {
        readonly string imageResourceNameForTrue;
        readonly string imageResourceNameForFalse;

        public BooleanToImageConverter(string imageResourceWhenValueTrue, string imageResourceWhenValueFalse)
        {
            imageResourceNameForFalse = imageResourceWhenValueFalse;
            imageResourceNameForTrue = imageResourceWhenValueTrue;
        }

        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value)
            {
                return imageResourceNameForFalse;
            }

            return imageResourceNameForTrue;

        }

        /// <summary>
        /// Only an exact match with the false name yields false; null or any other string maps back
        /// to true. If both names are equal, every matching value maps back to false.
        /// </summary>
        protected override bool ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == imageResourceNameForFalse)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
