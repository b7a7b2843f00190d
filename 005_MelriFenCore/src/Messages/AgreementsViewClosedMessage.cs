/*
 * Messenger message that passes only its sender to BaseMessage and carries no payload.
 */
using MelriFen.Core.Messages;

namespace MelriFen.Core.Messages
{
    public class AgreementsViewClosedMessage : BaseMessage
    {
        public AgreementsViewClosedMessage(object sender)
            : base(sender)
        {
        }
    }
}
