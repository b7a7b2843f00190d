using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    /// <summary>
    /// An absent value (null, or text that is empty or blank) removes the view from the layout
    /// (Gone); any other value shows it.
    /// </summary>
    public class ValueToVisibilityConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || value is string text && string.IsNullOrWhiteSpace(text)
                ? ViewStates.Gone
                : ViewStates.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
