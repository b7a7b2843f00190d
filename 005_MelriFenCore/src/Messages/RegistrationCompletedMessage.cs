/*
 * Notice that registration completed, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class RegistrationCompletedMessage : BaseMessage
    {
        public RegistrationCompletedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
