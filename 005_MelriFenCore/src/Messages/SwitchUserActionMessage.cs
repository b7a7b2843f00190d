/*
 * User switch action notice; IsCreate holds the sender's flag and is fixed after construction.
 */
namespace MelriFen.Core.Messages
{
    public class SwitchUserActionMessage : BaseMessage
    {
        public SwitchUserActionMessage(object sender, bool isCreate) : base(sender)
        {
            IsCreate = isCreate;
        }
        
        public bool IsCreate { get; }
    }
}
