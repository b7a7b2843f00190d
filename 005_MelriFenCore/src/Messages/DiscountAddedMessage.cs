/*
 * Notice that a discount was added, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class DiscountAddedMessage: BaseMessage
    {
        public DiscountAddedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
