/*
 * Carries a received code string in the typed Parameter.
 */
namespace MelriFen.Core.Messages
{
    public class SmsReceivedMessage: BaseMessage<string>
    {
        public SmsReceivedMessage(object sender, string code) : base(sender, code)
        {
        }
    }
}
