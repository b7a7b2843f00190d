/*
 * Pairs a Drawer with its DrawerState in one KeyValuePair, so this single message type can report
 * a state for any Drawer value.
 */
using System.Collections.Generic;
using MelriFen.Core.Services.Internal.Drawer;

namespace MelriFen.Core.Messages
{
    public class DrawerStateChangedMessage : BaseMessage<KeyValuePair<Drawer, DrawerState>>
    {
        public DrawerStateChangedMessage(object sender, KeyValuePair<Drawer, DrawerState> drawerState) : base(sender,
            drawerState)
        {
        }
    }
}
