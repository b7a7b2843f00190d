/*
 * Signal with no payload that carries only its sender.
 */
namespace MelriFen.Core.Messages
{
    public class NearbyDrawerInitializedMessage: BaseMessage
    {
        public NearbyDrawerInitializedMessage(object sender) : base(sender)
        {
        }
    }
}
