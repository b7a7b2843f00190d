/*
 * Notice that a trip completed, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class TripCompletedMessage: BaseMessage
    {
        public TripCompletedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
