/*
 * Three parameterless lifecycle hooks: start, background entry and foreground entry.
 */
namespace MelriFen.Core.Services.Internal.StateMachine
{
    public interface IStateMachineService
    {
        void OnStart();

        void OnBackgroundEntry();

        void OnForegroundEntry();
    }
}
