// Stand-in for Microsoft.Maui.Storage.Preferences: typed values really kept (see DeviceStore), one
// store per shared name.
using System;
using System.Globalization;

namespace Microsoft.Maui.Storage
{
    public interface IPreferences
    {
        T Get<T>(string key, T defaultValue);

        void Set<T>(string key, T value);
    }

    public static class Preferences
    {
        public static IPreferences Default { get; } = new PreferencesImplementation();

        public static string Get(string key, string defaultValue) => Read(key, defaultValue, null);

        public static string Get(string key, string defaultValue, string sharedName) => Read(key, defaultValue, sharedName);

        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, null);

        public static int Get(string key, int defaultValue) => Read(key, defaultValue, null);

        public static DateTime Get(string key, DateTime defaultValue) => Read(key, defaultValue, null);

        public static void Set(string key, string value) => Write(key, value);

        public static void Set(string key, bool value) => Write(key, value);

        public static void Set(string key, int value) => Write(key, value);

        public static void Set(string key, DateTime value) => Write(key, value);

        public static void Remove(string key) => Store(null).Remove(key);

        public static void Remove(string key, string sharedName) => Store(sharedName).Remove(key);

        public static void Clear(string sharedName) => Store(sharedName).Clear();

        private static DeviceStore Store(string sharedName) =>
            DeviceStore.Named(sharedName == null ? "preferences" : "preferences." + sharedName);

        private static T Read<T>(string key, T defaultValue, string sharedName)
        {
            var text = Store(sharedName).Get(key);
            if (text == null)
            {
                return defaultValue;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return type == typeof(DateTime)
                ? (T)(object)DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Any type is written here as invariant text, unlike MAUI, which throws
        /// NotSupportedException for a type outside its supported set, such as a custom class.
        /// </summary>
        private static void Write<T>(string key, T value) =>
            Store(null).Set(key, value switch
            {
                null => null,
                DateTime date => date.ToString("O", CultureInfo.InvariantCulture),
                _ => Convert.ToString(value, CultureInfo.InvariantCulture),
            });

        private sealed class PreferencesImplementation : IPreferences
        {
            public T Get<T>(string key, T defaultValue) => Read(key, defaultValue, null);

            public void Set<T>(string key, T value) => Write(key, value);
        }
    }
}
