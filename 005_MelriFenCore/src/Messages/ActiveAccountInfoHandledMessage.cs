/*
 * Messenger notice whose optional untyped parameter is stored unchanged as BaseMessage.Parameter.
 */
namespace MelriFen.Core.Messages
{
    public class ActiveAccountInfoHandledMessage: BaseMessage
    {
        public ActiveAccountInfoHandledMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
