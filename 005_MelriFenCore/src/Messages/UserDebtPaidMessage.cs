/*
 * Messenger message with an optional payload that defaults to null and is forwarded to
 * BaseMessage.
 */
using MelriFen.Core.Messages;

namespace MelriFen.Core.Messages
{
    public class UserDebtPaidMessage : BaseMessage
    {
        public UserDebtPaidMessage(object sender, object parameter = null)
            : base(sender, parameter) { }
    }
}
