using MelriFen.Core.Services.Internal.Passcode;

namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Keys under which values are kept in preferences and secure storage.
    /// </summary>
    public static class Const
    {
        public const string PasscodeSecureStorageKey = PasscodeService.PASSCODE;
        public const string EmailToMergeProfilePrefKey = "EmailToMergeProfile";
        public const string EmailToMergeProfilePrefKeyHasMe1Account = "EmailToMergeProfileHasAccount";
    }
}
