/*
 * Wraps a Stateless machine that moves only from Initial, to Anonymous on GuestMode or to
 * Authorized on Login, and logs each transition. Initialize must run before CurrentState or
 * TriggerState because the machine is created there, and calling it again restarts at Initial.
 */
using MelriFen.Core.Utils;
using Stateless;

namespace MelriFen.Core.Services.Internal.StateMachine;

public class AuthorizationStateMachine : IAuthorizationStateMachine
{
	private StateMachine<AuthorizationState, AuthorizationTrigger> _stateMachine;
	public void Initialize()
	{
		_stateMachine = new StateMachine<AuthorizationState, AuthorizationTrigger>(AuthorizationState.Initial);

		_stateMachine.Configure(AuthorizationState.Initial)
			.Permit(AuthorizationTrigger.GuestMode, AuthorizationState.Anonymous)
			.Permit(AuthorizationTrigger.Login, AuthorizationState.Authorized);
		
		_stateMachine.OnTransitioned(t => Logger.Info($"AuthorizationStateMachine: {t.Source} -> {t.Destination} via {t.Trigger}({string.Join(", ", t.Parameters)})"));
	}

	public AuthorizationState CurrentState => _stateMachine.State;

	public void TriggerState(AuthorizationTrigger trigger)
	{
		// Fire is synchronous. Anonymous and Authorized have no configured triggers, so any
		// trigger fired there throws InvalidOperationException under Stateless defaults.
		_stateMachine.Fire(trigger);
	}
}
