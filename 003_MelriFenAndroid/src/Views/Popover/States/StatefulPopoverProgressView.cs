/*
 * Shows a progress popover state with a Lottie animation, a title and a message from
 * IProgressPopover. Unlike the other states it has no buttons. Instead, ConfigureVisibility hides
 * an empty title or message and adjusts the spacing between them; it runs at start and again
 * whenever the view model reports a new title or message. PlayAnimations restarts the animation
 * from frame 0, and StopAnimations rewinds and pauses it.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Android.Views.Popover.States;

public class StatefulPopoverProgressView : BaseStatefulPopoverStateView
{
    /// <summary>
    /// Margins in dp, chosen by which of title and message is showing. The title's bottom margin is
    /// 32 dp only when the message is gone and 0 otherwise. The message's top margin grows from 16
    /// to 24 dp when there is no title above it.
    /// </summary>
    private const float TitleBottomMarginWhenMessageGone = 32f;
    private const float TitleBottomMarginWhenMessageVisible = 0f;
    private const float MessageTopMarginWhenTitleGone = 24f;
    private const float MessageTopMarginWhenTitleVisible = 16f;
    private const int ProgressAnimationMaxFrame = 37;
    private readonly IProgressPopover _progressPopoverProperties;
    private readonly BaseStatefulPopoverViewModel _viewModel;
    private LottieAnimationView _progressAnimation;

    public StatefulPopoverProgressView(Context context, BaseStatefulPopoverViewModel viewModel, IProgressPopover progressPopoverProperties)
        : base(context, Resource.Layout.StatefulPopoverProgress)
    {
        _viewModel = viewModel;
        _progressPopoverProperties = progressPopoverProperties;
    }

    public override void PlayAnimations()
    {
        _progressAnimation.Progress = 0f;
        _progressAnimation.PlayAnimation();
    }

    public override void StopAnimations()
    {
        // Resetting Progress before pausing leaves the animation on its first frame rather than
        // wherever it happened to stop.
        _progressAnimation.Progress = 0f;
        _progressAnimation.PauseAnimation();
    }

    protected override void Initialize()
    {
        base.Initialize();
        ConfigureAnimations();
        var titleTextView = FindViewById<TextView>(Resource.Id.stateful_popover_progress_title);
        var messageTextView = FindViewById<TextView>(Resource.Id.stateful_popover_progress_message);
        ConfigureVisibility(titleTextView, messageTextView);
        titleTextView.Text = _progressPopoverProperties.ProgressTitle;
        messageTextView.Text = _progressPopoverProperties.ProgressMessage;

        _viewModel.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(IProgressPopover.ProgressTitle):
                    titleTextView.Text = _progressPopoverProperties.ProgressTitle;
                    ConfigureVisibility(titleTextView, messageTextView);
                    break;
                case nameof(IProgressPopover.ProgressMessage):
                    messageTextView.Text = _progressPopoverProperties.ProgressMessage;
                    ConfigureVisibility(titleTextView, messageTextView);
                    break;
            }
        };
    }

    /// <summary>
    /// Visibility is computed from the popover data, not from the TextView text. Both casts require
    /// the TextViews' LayoutParameters to be LinearLayout.LayoutParams, or they throw.
    /// </summary>
    private void ConfigureVisibility(TextView titleTextView, TextView messageTextView)
    {
        // For example, with title "Saving" and an empty message, the title shows with a 32 dp
        // bottom margin and the message is Gone. The message's top margin is still set to 16 dp.
        var isTitleVisible = !string.IsNullOrEmpty(_progressPopoverProperties.ProgressTitle);
        var isMessageVisible = !string.IsNullOrEmpty(_progressPopoverProperties.ProgressMessage);
        titleTextView.Visibility = isTitleVisible ? ViewStates.Visible : ViewStates.Gone;
        ConfigureMessageMargins((LinearLayout.LayoutParams)messageTextView.LayoutParameters, isTitleVisible);
        messageTextView.Visibility = isMessageVisible ? ViewStates.Visible : ViewStates.Gone;
        ConfigureTitleMargins((LinearLayout.LayoutParams)titleTextView.LayoutParameters, isMessageVisible);
    }

    private void ConfigureTitleMargins(LinearLayout.LayoutParams layoutParams, bool isMessageVisible)
    {
        layoutParams.BottomMargin =
            DensityHelper.DpToPx(isMessageVisible ? TitleBottomMarginWhenMessageVisible : TitleBottomMarginWhenMessageGone, Context);
    }

    private void ConfigureMessageMargins(LinearLayout.LayoutParams layoutParams, bool isTitleVisible)
    {
        layoutParams.TopMargin =
            DensityHelper.DpToPx(isTitleVisible ? MessageTopMarginWhenTitleVisible : MessageTopMarginWhenTitleGone, Context);
    }

    private void ConfigureAnimations()
    {
        _progressAnimation = FindViewById<LottieAnimationView>(Resource.Id.stateful_popover_progress_animation);
        _progressAnimation.SetMinAndMaxFrame(0, ProgressAnimationMaxFrame);
    }
}
