using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    /// <summary>
    /// True hides the view but keeps its place in the layout (Invisible); false shows it.
    /// </summary>
    public class BoolToInvisibleValueConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Invisible : ViewStates.Visible;
        }
    }
}
