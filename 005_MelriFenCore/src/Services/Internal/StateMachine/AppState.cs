/*
 * App lifecycle states; ColdStart has the value 0, so it is the default of an unset AppState.
 */
namespace MelriFen.Core.Services.Internal.StateMachine
{
    public enum AppState
    {
        ColdStart,
        Foreground,
        Background,
    }
}
