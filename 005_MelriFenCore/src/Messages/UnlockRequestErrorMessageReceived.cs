/*
 * Notice of an unlock request error, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class UnlockRequestErrorMessageReceived: BaseMessage
    {
        public UnlockRequestErrorMessageReceived(object sender, object parameter = null) : base(sender, parameter)
        {
        }
        
    }
}
