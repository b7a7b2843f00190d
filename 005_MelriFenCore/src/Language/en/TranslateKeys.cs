/*
 * String constants used as translation keys for the passcode screens. CheckInternetConnection
 * reuses the shared Strings key, so both resolve to the same entry.
 */
namespace MelriFen.Core.Language.en
{
    /// <summary>
    /// Translation keys of the passcode screens.
    /// </summary>
    public static class TranslateKeys
    {
        public const string ProfileScreen = "ProfileScreen";
        public const string EnterPasscode = "EnterPasscode";
        public const string CreatePasscode = "CreatePasscode";
        public const string ConfirmPasscode = "ConfirmPasscode";
        public const string CheckInternetConnection = Strings.NoInternetConnection;
        public const string PasscodesDoNotMatch = "PasscodesDoNotMatch";
    }
}
