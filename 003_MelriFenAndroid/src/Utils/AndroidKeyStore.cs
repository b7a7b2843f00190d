using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace MelriFen.Android.Utils
{
    /// <summary>
    /// The key store that the older secure storage wrote with: an AES key kept under an alias,
    /// and values stored as a 12-byte IV followed by the AES-GCM cipher text and its 16-byte tag.
    /// A key that the store does not hold is made on first use, so values written under a lost key
    /// fail to decrypt.
    /// </summary>
    internal class AndroidKeyStore
    {
        private const int IvLength = 12;
        private const int TagLength = 16;

        private static readonly ConcurrentDictionary<string, byte[]> Keys = new ConcurrentDictionary<string, byte[]>();

        private readonly byte[] _key;

        internal AndroidKeyStore(Context context, string keystoreAlias, bool alwaysUseAsymmetricKeyStorage)
        {
            _key = Keys.GetOrAdd(keystoreAlias, _ => RandomNumberGenerator.GetBytes(32));
        }

        internal string Decrypt(byte[] data)
        {
            if (data.Length < IvLength + TagLength)
                return null;

            var iv = data.AsSpan(0, IvLength);
            var cipherText = data.AsSpan(IvLength, data.Length - IvLength - TagLength);
            var tag = data.AsSpan(data.Length - TagLength);
            var plainText = new byte[cipherText.Length];

            using var aes = new AesGcm(_key, TagLength);
            aes.Decrypt(iv, cipherText, tag, plainText);

            return Encoding.UTF8.GetString(plainText);
        }
    }
}
