/*
 * Payload-free messenger message that hands only its sender to BaseMessage.
 */
namespace MelriFen.Core.Messages
{
    public class MyBeeActiveRentChangedMessage : BaseMessage
    {
        public MyBeeActiveRentChangedMessage(object sender)
            : base(sender) { }
    }
}
