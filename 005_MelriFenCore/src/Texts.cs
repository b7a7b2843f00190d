/*
 * Constant translation keys for common words. NoInternetConnection reuses the shared Strings key,
 * so changing it there changes it here as well.
 */
namespace MelriFen.Core
{
    /// <summary>
    /// Translation keys of common words and messages.
    /// </summary>
    public static class Texts
    {
        public const string Yes = "Yes";
        public const string No = "No";
        public const string From = "From";
        public const string NoInternetConnection = Strings.NoInternetConnection;
        public const string __ = "__";
        public const string Reset_Passcode_Explanation = "Reset_Passcode_Explanation";
        public const string WPEstablishmentName = "WPEstablishmentName";
    }
}
