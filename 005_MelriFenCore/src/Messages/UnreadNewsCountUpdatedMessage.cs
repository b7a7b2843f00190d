/*
 * Notice of an unread news count update, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class UnreadNewsCountUpdatedMessage : BaseMessage
    {
        public UnreadNewsCountUpdatedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
