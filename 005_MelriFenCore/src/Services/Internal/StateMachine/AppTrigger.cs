/*
 * Triggers passed to IAppStateMachine.TriggerState; Start has the value 0 and is the default.
 */
namespace MelriFen.Core.Services.Internal.StateMachine
{
    public enum AppTrigger
    {
        Start,
        Resume,
        Sleep
    }
}
