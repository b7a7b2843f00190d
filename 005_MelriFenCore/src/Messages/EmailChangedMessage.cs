/*
 * Carries an email string as Parameter; leaving it out makes Parameter null.
 */
namespace MelriFen.Core.Messages
{
    public class EmailChangedMessage: BaseMessage<string>
    {
        public EmailChangedMessage(object sender, string parameter = null) : base(sender, parameter)
        {
        }
    }
}
