/*
 * Signal with no payload that carries only its sender.
 */
namespace MelriFen.Core.Messages
{
    public class PasscodeFlowCompletedMessage : BaseMessage
    {
        public PasscodeFlowCompletedMessage(object sender) : base(sender)
        {
        }
    }
}
