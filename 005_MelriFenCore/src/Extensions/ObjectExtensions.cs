namespace MelriFen.Core.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Runs the action on the value and hands the same value on, so a step can be added in the
        /// middle of an expression.
        /// </summary>
        public static T Also<T>(this T value, Action<T> action)
        {
            action(value);
            return value;
        }
    }
}
