/*
 * Distinguishes a login (0) from a logout (1).
 */
namespace MelriFen.Api.Enum
{
    public enum LoginAction
    {
        Login,
        Logout
    }
}
