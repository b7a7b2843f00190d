/*
 * Reads, removes and clears values kept in a named preferences file, decrypting stored values with
 * an AndroidKeyStore under the same alias.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Core.Services.Internal.Platform;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace MelriFen.Android.Utils
{
    public class LegacySecureStorage : ILegacySecureStorage
    {
        /// <summary>
        /// Used both as the preferences file name and as the key store alias, so both must match
        /// what the values were written with.
        /// </summary>
        internal static readonly string alias = $"{AppInfo.PackageName}.xamarinessentials";

        public Task<string> GetAsync(string key)
        {
            ArgumentException.ThrowIfNullOrEmpty(nameof(key), nameof(key));

            string value = string.Empty;
            var locker = new object();
            // Stored values are Base64 ciphertext; text that is not valid Base64 makes
            // FromBase64String throw FormatException.
            var encData = Preferences.Get(key, null, alias);
            if (!String.IsNullOrEmpty(encData))
            {
                var data = System.Convert.FromBase64String(encData);

                lock (locker)
                {
                    AndroidKeyStore keyStore = new AndroidKeyStore(Platform.AppContext, alias, false);
                    value = keyStore.Decrypt(data);
                }
            }

            // A missing or empty entry yields an empty string, not null.
            return Task.FromResult(value);
        }

        public bool Remove(string key)
        {
            Preferences.Remove(key, alias);
            // Returns true whether or not the key existed.
            return true;
        }

        public void RemoveAll() =>
            Preferences.Clear(alias);

        /// <summary>
        /// Lets callers without an instance wipe the same preferences file.
        /// </summary>
        public static void RemoveAllStatic() =>
            Preferences.Clear(alias);
    }
}
