/*
 * Notice with an optional untyped parameter stored as BaseMessage.Parameter.
 */
namespace MelriFen.Core.Messages
{
    public class WillShowActiveAccountInfoMessage: BaseMessage
    {
        public WillShowActiveAccountInfoMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
