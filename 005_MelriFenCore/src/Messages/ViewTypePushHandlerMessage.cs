/*
 * The ViewTypeOpened value is stored in the untyped Parameter, so receivers must cast it back.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.Messages
{
    public class ViewTypePushHandlerMessage: BaseMessage
    {
        public ViewTypePushHandlerMessage(object sender, ViewTypeOpened viewTypeOpened) : base(sender, viewTypeOpened)
        {
        }
    }
}
