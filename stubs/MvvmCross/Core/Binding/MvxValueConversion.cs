// Stand-in for MvvmCross (package MvvmCross): fitting a value to the type that receives it.
using System;
using System.Globalization;

namespace MvvmCross.Binding
{
    internal static class MvxValueConversion
    {
        /// <summary>
        /// Null becomes the type's default; a value of the type stays; otherwise strings are
        /// made with ToString, enums from their name or number, and other convertible values
        /// through Convert.ChangeType in the current culture. A value that cannot be fitted gives
        /// the type's default.
        /// </summary>
        public static object MakeSafe(object value, Type type)
        {
            if (type == null || type == typeof(object))
                return value;
            if (value == null)
                return Default(type);
            if (type.IsInstanceOfType(value))
                return value;

            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (underlying == typeof(string))
                    return System.Convert.ToString(value, CultureInfo.CurrentCulture);
                if (underlying.IsEnum)
                {
                    return value is string name
                        ? Enum.Parse(underlying, name, true)
                        : Enum.ToObject(underlying, System.Convert.ChangeType(value, Enum.GetUnderlyingType(underlying), CultureInfo.InvariantCulture));
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                {
                    if (value is string text && text.Length == 0)
                        return Default(type);
                    return System.Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
                }
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException
                                              || exception is OverflowException || exception is ArgumentException)
            {
            }
            return Default(type);
        }

        public static object Default(Type type) =>
            type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
    }
}
