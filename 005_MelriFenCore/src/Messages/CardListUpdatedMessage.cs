/*
 * Notice that the card list changed, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class CardListUpdatedMessage: BaseMessage
    {
        public CardListUpdatedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
