/*
 * Carries error Text and an optional ClickAction, which is null when the sender supplies none.
 */
using System;

namespace MelriFen.Core.Messages
{
    public class UserErrorMessage : BaseMessage
    {
        public UserErrorMessage(object sender, string text, Action clickAction = null) : base(sender)
        {
            Text = text;
            ClickAction = clickAction;
        }

        public string Text { get; }
        public Action ClickAction { get; }
    }
}
