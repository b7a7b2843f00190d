/*
 * Signal with no payload that carries only its sender.
 */
namespace MelriFen.Core.Messages
{
    public class WillCheckAgreementsStatusMessage : BaseMessage
    {
        public WillCheckAgreementsStatusMessage(object sender) : base(sender)
        {
        }
    }
}
