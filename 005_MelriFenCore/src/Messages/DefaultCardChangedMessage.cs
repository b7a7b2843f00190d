/*
 * Notice that the default card changed, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class DefaultCardChangedMessage: BaseMessage
    {
        public DefaultCardChangedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
