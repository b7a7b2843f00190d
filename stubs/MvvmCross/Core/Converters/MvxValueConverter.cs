// Stand-in for MvvmCross (package MvvmCross): typed value converter base.
using System;
using System.Globalization;
using MvvmCross.Binding;

namespace MvvmCross.Converters
{
    /// <summary>
    /// A value that is not a TFrom (null included) is converted to one where it can be, else
    /// taken as TFrom's default. A direction the subclass does not override throws, and the
    /// binding then leaves that side alone.
    /// </summary>
    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(As<TFrom>(value), targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertBack(As<TTo>(value), targetType, parameter, culture);
        }

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException($"{GetType().Name} does not convert to {typeof(TTo).Name}");
        }

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException($"{GetType().Name} does not convert back to {typeof(TFrom).Name}");
        }

        private static T As<T>(object value)
        {
            if (value is T typed)
                return typed;
            return (T)MvxValueConversion.MakeSafe(value, typeof(T));
        }
    }
}
