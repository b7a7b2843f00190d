// Stand-in for MvvmCross.Plugin.Visibility (package MvvmCross.Plugin.Visibility).
using System;
using System.Globalization;
using MvvmCross.Converters;
using MvvmCross.UI;

namespace MvvmCross.Plugin.Visibility
{
    /// <summary>
    /// A true value shows, any other collapses: false, null and an empty string are not true;
    /// a number is true when it is not zero; any other object is true. The result is the
    /// platform's own visibility when an IMvxNativeVisibility is registered, else MvxVisibility.
    /// </summary>
    public class MvxVisibilityValueConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visibility = IsTrue(value) ? MvxVisibility.Visible : MvxVisibility.Collapsed;
            var ioc = Mvx.IoCProvider;
            return ioc.CanResolve<IMvxNativeVisibility>()
                ? ioc.Resolve<IMvxNativeVisibility>().ToNative(visibility)
                : visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("Visibility does not convert back");
        }

        private static bool IsTrue(object value)
        {
            switch (value)
            {
                case null:
                    return false;
                case bool flag:
                    return flag;
                case string text:
                    return text.Length > 0;
                case IConvertible number when value.GetType().IsPrimitive || value is decimal:
                    return number.ToDouble(CultureInfo.InvariantCulture) != 0;
                default:
                    return true;
            }
        }
    }
}
