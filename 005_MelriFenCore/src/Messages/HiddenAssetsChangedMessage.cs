/*
 * Notice that the hidden assets changed, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class HiddenAssetsChangedMessage: BaseMessage
    {
        public HiddenAssetsChangedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
