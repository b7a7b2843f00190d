/*
 * Signal message whose optional untyped parameter lands unchanged in BaseMessage.Parameter.
 */
namespace MelriFen.Core.Messages
{
    public class CountrySwitchConfirmedMessage : BaseMessage
    {
        public CountrySwitchConfirmedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
