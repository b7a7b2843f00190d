/*
 * Forwards an IntercomErrorDataHandler to subscribers through the typed Parameter property.
 */
using Intercom.Core.DTO;

namespace MelriFen.Core.Messages
{
    public class IntercomErrorMessage : BaseMessage<IntercomErrorDataHandler>
    {
        public IntercomErrorMessage(object sender, IntercomErrorDataHandler parameter) : base(sender, parameter)
        {
        }
    }
}
