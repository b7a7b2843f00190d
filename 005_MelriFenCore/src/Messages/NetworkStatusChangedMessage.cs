/*
 * Carries a single bool network status as the typed Parameter.
 */
namespace MelriFen.Core.Messages
{
    public class NetworkStatusChangedMessage : BaseMessage<bool>
    {
        public NetworkStatusChangedMessage(object sender, bool parameter) : base(sender, parameter)
        {
        }
    }
}
