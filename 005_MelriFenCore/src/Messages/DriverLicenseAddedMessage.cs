/*
 * Notice that a driver license was added, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class DriverLicenseAddedMessage: BaseMessage
    {
        public DriverLicenseAddedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
