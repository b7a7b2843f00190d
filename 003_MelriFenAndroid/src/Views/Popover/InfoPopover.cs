/*
 * Shows a title, a description and a close button. The caller's task is completed with true when
 * the button is pressed, and with false when the dialog is dismissed any other way. The
 * constructor used picks the description mode. Passing an AttributedText turns its first parameter
 * into a coloured, clickable span. Both ways of closing go through Close.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Models;

namespace MelriFen.Android.Views.Popover;

public class InfoPopover : BasePopover
{
    private readonly string _title;
    private readonly string _description;
    private readonly string _buttonText;
    /// <summary>
    /// Null with the first constructor, which makes Initialize show the plain description.
    /// </summary>
    private readonly AttributedText _attributedDescription;
    private readonly TaskCompletionSource<bool> _dismissTcs;

    public InfoPopover(Activity activity, string title, string description, string buttonText, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        _title = title;
        _description = description;
        _buttonText = buttonText;
        _dismissTcs = dismissTcs;
    }

    public InfoPopover(Activity activity, string title, AttributedText attributedDescription, string buttonText, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        _title = title;
        _buttonText = buttonText;
        _attributedDescription = attributedDescription;
        _dismissTcs = dismissTcs;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_info);
        Initialize();
    }

    /// <summary>
    /// Sends outside dismissals through Close with false, so the task is completed however the
    /// dialog closes.
    /// </summary>
    public override void Dismiss()
    {
        Close();
    }

    private void Initialize()
    {
        FindViewById<TextView>(Resource.Id.titleTextView).Text = _title;
        TextView descriptionView = FindViewById<TextView>(Resource.Id.descriptionTextView);
        if (_attributedDescription is not null)
        {
            // Only the first text parameter becomes clickable. A tap runs the first entry of
            // ParamActions if it is not null, so ParamActions must hold at least one entry.
            var clickableSpan = new CustomClickableSpan();
            clickableSpan.Click += _ => _attributedDescription.ParamActions[0]?.Invoke();
            // MainText is a composite format string filled from TextParams. For example, "Read
            // {0}" with ["terms"] gives "Read terms".
            string attributedText = string.Format(_attributedDescription.MainText, _attributedDescription.TextParams);
            var styledString = new SpannableString(attributedText);
            // The span covers the first occurrence of the first parameter in the formatted text.
            // In "Read terms", IndexOf gives 5 and the end is 5 + 5 = 10, exclusive on both ends.
            styledString.SetSpan(clickableSpan, attributedText.IndexOf(_attributedDescription.TextParams[0]), attributedText.IndexOf(_attributedDescription.TextParams[0]) + _attributedDescription.TextParams[0].Length, SpanTypes.ExclusiveExclusive);
            // The same range is coloured with the mainAccent colour, read as a string and parsed.
            styledString.SetSpan(new ForegroundColorSpan(Color.ParseColor(Context.Resources.GetString(Resource.Color.mainAccent))), attributedText.IndexOf(_attributedDescription.TextParams[0]), attributedText.IndexOf(_attributedDescription.TextParams[0]) + _attributedDescription.TextParams[0].Length, SpanTypes.ExclusiveExclusive);

            descriptionView.TextFormatted = styledString;
            // LinkMovementMethod lets the TextView pass taps to the clickable span; without it,
            // the span never receives clicks.
            descriptionView.MovementMethod = new LinkMovementMethod();
        }
        else
        {
            descriptionView.Text = _description;
        }
        MainButton closeButton = (MainButton)FindViewById(Resource.Id.closeButton);
        closeButton.Text = _buttonText;
        // True marks that the close button, rather than another dismissal, ended the dialog.
        closeButton.Click += (_, __) => Close(true);
    }

    private void Close(bool showInfoBtnClicked = false)
    {
        // TrySetResult keeps the first result when more than one close path runs.
        _dismissTcs.TrySetResult(showInfoBtnClicked);
        base.Dismiss();
    }
}
