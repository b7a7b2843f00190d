using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    /// <summary>
    /// True shows the view and false removes it from the layout (Gone). A parameter of true
    /// inverts this.
    /// </summary>
    public class BooleanToVisibiltyValueConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            var inverted = parameter != null && System.Convert.ToBoolean(parameter, CultureInfo.InvariantCulture);

            return value != inverted ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
