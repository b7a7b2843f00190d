/*
 * Messenger notice sent after an access token refresh, carrying the IsInitial flag from the
 * sender.
 */
namespace MelriFen.Core.Messages
{
    public class AccessTokenRefreshedMessage : BaseMessage
    {
        public AccessTokenRefreshedMessage(object sender, bool isInitial) : base(sender)
        {
            IsInitial = isInitial;
        }

        public bool IsInitial { get; }
    }
}
