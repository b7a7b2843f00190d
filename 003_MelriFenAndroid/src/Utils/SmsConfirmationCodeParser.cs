/*
 * Pulls a six-character confirmation code out of SMS text, or returns an empty string when it
 * cannot.
 */
using MelriFen.Core.Utils;

namespace MelriFen.Android.Utils;
public static class SmsConfirmationCodeParser
{
    public static string ParseConfirmationCode(string text)
    {
        try
        {
            // Takes the first six characters after the first ": ", e.g. "Code: 123456 ok" gives
            // "123456"; a missing separator or fewer than six characters throws and is caught
            // below.
            return text.Split(": ")[1][..6];
        }
        catch (Exception e)
        {
            Logger.Error($"Failed parse sms code: {e}");
            return string.Empty;
        }
    }
}
