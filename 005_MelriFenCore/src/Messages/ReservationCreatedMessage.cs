/*
 * Notice that a reservation was created, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class ReservationCreatedMessage : BaseMessage
    {
        public ReservationCreatedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
            
        }
    }
}
