/*
 * Publishes a DrawerState, which subscribers read through the typed Parameter property.
 */
using MelriFen.Core.Services.Internal.Drawer;

namespace MelriFen.Core.Messages
{
    public class RadarDrawerStateChangedMessage : BaseMessage<DrawerState>
    {
        public RadarDrawerStateChangedMessage(object sender, DrawerState state) : base(sender, state)
        {
        }
    }
}
