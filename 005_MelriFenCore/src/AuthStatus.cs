/*
 * Lists login states; NotInitialized is an alias of Unknown, both zero.
 */
namespace MelriFen.Core
{
    public enum AuthStatus
    {
        Unknown,
        LoggedIn,
        LoggedOut,
        LoggedInWithPasscode,
        MustUpdate = 4,
        NeedVerification = 5,
        NotInitialized = Unknown,
    }
}
