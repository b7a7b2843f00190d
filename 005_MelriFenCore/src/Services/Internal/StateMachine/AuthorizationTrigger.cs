/*
 * Triggers passed to IAuthorizationStateMachine.TriggerState; GuestMode has the value 0 and is the
 * default.
 */
namespace MelriFen.Core.Services.Internal.StateMachine
{
    public enum AuthorizationTrigger
    {
        GuestMode,
        Login,
        Unlock,
        Switch,
        CheckAgreements,
        CompleteAuthorization
    }
}
