/*
 * TextView helpers that render HTML or clear the text for null, append a clickable orange link
 * icon that runs a command, and set plain text only when the view exists.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Widget;
using Android.Content.Res;
using MvvmCross.Commands;

namespace MelriFen.Android.Utils;

public static class TextViewExtensions
{
    private const string REPLACE_MARKER = "{0}";

    public static void SetHtml(this TextView textView, string? html)
    {
        if (html is null)
        {
            textView.SetText(string.Empty, TextView.BufferType.Normal);
        }
        else
        {
#pragma warning disable CA1416  // Validate platform compatibility
            // Compact mode separates block elements with single line breaks rather than blank
            // lines.
            textView.SetText(Html.FromHtml(html, FromHtmlOptions.ModeCompact), TextView.BufferType.Normal);
#pragma warning restore CA1416  // Validate platform compatibility
        }
    }

    public static void AddOrangeFloatingIcon(this TextView textView, string text, IMvxCommand? command)
    {
        // The marker is the placeholder the icon span covers, e.g. "Terms" becomes "Terms {0}"
        // with spans from 6 to 9; if the input already contains "{0}", IndexOf picks that earlier
        // one.
        text += " " + REPLACE_MARKER;

        int startIndex = text.IndexOf(REPLACE_MARKER);
        int endIndex = startIndex + REPLACE_MARKER.Length;

        SpannableString spannableString = new(text);

        if (textView.Context is not null)
        {
            ImageSpan imageSpan = new(textView.Context, Resource.Drawable.ic_external_link_orange, SpanAlign.Center);
            CustomClickableSpan clickableSpan = new();
            clickableSpan.Click += _ => { command?.Execute(); };

            spannableString.SetSpan(imageSpan, startIndex, endIndex, SpanTypes.ExclusiveExclusive);
            spannableString.SetSpan(clickableSpan, startIndex, endIndex, SpanTypes.ExclusiveExclusive);
        }

        // Without a context the marker shows as plain text; LinkMovementMethod is needed for the
        // clickable span to receive taps.
        textView.TextFormatted = spannableString;
        textView.MovementMethod = new LinkMovementMethod();
    }

    public static void SetText(this TextView textView, string text)
    {
        // As an extension method this can be called on a null view, in which case it simply
        // returns.
        if (textView is null)
        {
            return;
        }

        #pragma warning disable XA1001
        textView.Text = text;
        #pragma warning restore XA1001
    }
}
