/*
 * Messenger notice that carries which AgreementsFlowSource finished, read through the typed
 * Parameter property.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.Messages
{
    public class AgreementsFlowFinishedMessage: BaseMessage<AgreementsFlowSource>
    {
        public AgreementsFlowFinishedMessage(object sender, AgreementsFlowSource source) : base(sender, source)
        {
        }
    }
}
