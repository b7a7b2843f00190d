/*
 * Reports an auth status transition: the new AuthStatus goes into the typed Parameter, while the
 * previous status and two flags for receivers get their own read-only properties.
 */
namespace MelriFen.Core.Messages
{
    public class AuthStatusChangedMessage : BaseMessage<AuthStatus>
    {
        public AuthStatusChangedMessage(object sender, AuthStatus status, AuthStatus oldStatus,
            bool navigateToWelcomeView, bool onAppForeground) : base(sender, status)
        {
            OldStatus = oldStatus;
            NavigateToWelcomeView = navigateToWelcomeView;
            OnAppForeground = onAppForeground;
        }

        public AuthStatus OldStatus { get; }
        public bool NavigateToWelcomeView { get; }
        public bool OnAppForeground { get; }
    }
}
