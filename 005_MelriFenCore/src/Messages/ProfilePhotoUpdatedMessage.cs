/*
 * Signal message with no payload; Parameter is always null for this type.
 */
namespace MelriFen.Core.Messages
{
    public class ProfilePhotoUpdatedMessage: BaseMessage
    {
        public ProfilePhotoUpdatedMessage(object sender, object parameter = null) : base(sender)
        {
        }
    }
}
