/*
 * A clickable text span that forwards taps to an assignable Click callback and draws its text
 * without the usual underline.
 */
using System;
using Android.Text.Style;

namespace MelriFen.Android
{
    public class CustomClickableSpan : ClickableSpan
    {
        public Action<global::Android.Views.View> Click { get; set; }

        public override void OnClick(global::Android.Views.View widget)
        {
            widget.CancelPendingInputEvents();
            // With no callback set, a tap only cancels the widget's pending input events.
            Click?.Invoke(widget);
        }

        public override void UpdateDrawState(global::Android.Text.TextPaint ds)
        {
            base.UpdateDrawState(ds);

            ds.UnderlineText = false;
        }
    }
}
