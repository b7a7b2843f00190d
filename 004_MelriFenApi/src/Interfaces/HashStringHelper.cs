using System;
using System.Security.Cryptography;
using System.Text;

namespace MelriFen.Api.Interfaces;

public static class HashStringHelper
{
    /// <summary>
    /// Returns the SHA-256 of the UTF-8 bytes as 64 lowercase hex characters; null text throws.
    /// </summary>
    public static string GenerateHashString(string text)
    {
        //convert to byte and hash text
        var bText = Encoding.UTF8.GetBytes(text);
        var hash = new SHA256Managed().ComputeHash(bText);

        //format result type
        return String.Join(string.Empty, Array.ConvertAll(hash, h => h.ToString("x2")));
    }
}
