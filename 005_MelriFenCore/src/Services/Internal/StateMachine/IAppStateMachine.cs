/*
 * App lifecycle machine: TriggerState takes an AppTrigger, CurrentState is read-only, and the
 * StateChanged event carries an AppState.
 */
using System;

namespace MelriFen.Core.Services.Internal.StateMachine
{
    public interface IAppStateMachine
    {
        event EventHandler<AppState> StateChanged;

        void TriggerState(AppTrigger trigger);

        AppState CurrentState { get; }
    }
}
