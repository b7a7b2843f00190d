/*
 * Authorization machine with an Initialize call, a TriggerState that takes an
 * AuthorizationTrigger, and a read-only CurrentState.
 */
namespace MelriFen.Core.Services.Internal.StateMachine
{
    public interface IAuthorizationStateMachine
    {
        void Initialize();

        void TriggerState(AuthorizationTrigger trigger);

        AuthorizationState CurrentState { get; }
    }
}
