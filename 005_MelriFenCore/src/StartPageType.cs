/*
 * Which page the app starts on: start, first use or login.
 */
namespace MelriFen.Core
{
    public enum StartPageType
    {
        StartPage,
        FirstUsePage,
        LoginPage
    }
}
