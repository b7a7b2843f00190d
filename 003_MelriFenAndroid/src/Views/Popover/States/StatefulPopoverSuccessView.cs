/*
 * Shows a success popover state with two Lottie animations, a title, a message and action buttons
 * from ISuccessPopover, updated from view-model PropertyChanged events like the other states. The
 * handle animation plays slowly, and when it ends the view model's CloseCommand runs, so playing
 * the animations leads to the popover closing itself. PlayAnimations rewinds and starts both
 * animations together. Buttons follow the shared pattern of removing everything past the inflated
 * children and appending fresh ones.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Widget;
using Com.Airbnb.Lottie;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Android.Views.Popover.States;

public class StatefulPopoverSuccessView : BaseStatefulPopoverStateView
{
    private const int HandleAnimationMaxFrame = 9;
    private const int SuccessAnimationMaxFrame = 22;
    /// <summary>
    /// Speed multiplier for the handle animation: at 0.1, its frames 0 through 9 take ten times as
    /// long as at speed 1.
    /// </summary>
    private const float HandleAnimationSpeed = 0.1f;
    private readonly ISuccessPopover _successPopoverProperties;
    private readonly BaseStatefulPopoverViewModel _viewModel;
    private LottieAnimationView _successAnimation;
    private LottieAnimationView _handleAnimation;
    private int _initalChildViewsCount;

    public StatefulPopoverSuccessView(Context context, BaseStatefulPopoverViewModel viewModel, ISuccessPopover successPopoverProperties)
        : base(context, Resource.Layout.StatefulPopoverSuccess)
    {
        _viewModel = viewModel;
        _successPopoverProperties = successPopoverProperties;
    }

    /// <summary>
    /// Both animations are assigned in ConfigureAnimations during Initialize, so this must run
    /// after the view is attached; rewinding to 0 makes repeated calls start from the first frame.
    /// </summary>
    public override void PlayAnimations()
    {
        _successAnimation.Progress = 0f;
        _successAnimation.PlayAnimation();
        _handleAnimation.Progress = 0f;
        _handleAnimation.PlayAnimation();
    }

    protected override void Initialize()
    {
        base.Initialize();
        // Taken right after inflation and before any button exists, so later rebuilds remove only
        // buttons.
        _initalChildViewsCount = ChildCount;
        ConfigureAnimations();
        ConfigureButtons();
        var titleTextView = FindViewById<TextView>(Resource.Id.stateful_popover_success_title);
        var messageTextView = FindViewById<TextView>(Resource.Id.stateful_popover_success_message);
        titleTextView.Text = _successPopoverProperties.SuccessTitle;
        messageTextView.Text = _successPopoverProperties.SuccessMessage;

        _viewModel.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(ISuccessPopover.SuccessTitle):
                    titleTextView.Text = _successPopoverProperties.SuccessTitle;
                    break;
                case nameof(ISuccessPopover.SuccessMessage):
                    messageTextView.Text = _successPopoverProperties.SuccessMessage;
                    break;
                case nameof(ISuccessPopover.SuccessActionButtons):
                    ConfigureButtons();
                    break;
            }
        };
    }

    private void ConfigureButtons()
    {
        if (ChildCount > _initalChildViewsCount)
            RemoveViews(_initalChildViewsCount, ChildCount - _initalChildViewsCount);

        if (_successPopoverProperties.SuccessActionButtons is null)
            return;

        for (var i = 0; i < _successPopoverProperties.SuccessActionButtons.Count; i++)
        {
            var button = _successPopoverProperties.SuccessActionButtons[i];
            var isFirst = i == 0;
            var isLast = i == _successPopoverProperties.SuccessActionButtons.Count - 1;
            var buttonView = GetActionButton(button.ActionType, isFirst, isLast);
            buttonView.Text = button.Title;
            buttonView.Click += async (_, _) =>
                await (button.Command?.ExecuteAsync() ?? Task.CompletedTask);

            AddView(buttonView);
        }
    }

    private void ConfigureAnimations()
    {
        // The listener only forwards the end event; CloseCommand is awaited when present and
        // skipped when null.
        var listener = new AnimatorListener();
        listener.OnAnimationEnded += async (_, _) =>
            await (_viewModel.CloseCommand?.ExecuteAsync() ?? Task.CompletedTask);

        _handleAnimation = FindViewById<LottieAnimationView>(Resource.Id.stateful_popover_success_handle_animation);
        _handleAnimation.SetMinAndMaxFrame(0, HandleAnimationMaxFrame);
        // Attached only to the handle animation, so the end of the success animation does not
        // trigger closing.
        _handleAnimation.AddAnimatorListener(listener);
        _handleAnimation.Speed = HandleAnimationSpeed;

        _successAnimation = FindViewById<LottieAnimationView>(Resource.Id.stateful_popover_success_animation);
        _successAnimation.SetMinAndMaxFrame(0, SuccessAnimationMaxFrame);
    }

    /// <summary>
    /// Derives from Java.Lang.Object so the managed class can implement the Java
    /// Animator.IAnimatorListener interface and be passed to Android. Only the end callback raises
    /// an event; the other three are empty.
    /// </summary>
    private sealed class AnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
    {
        public event EventHandler OnAnimationEnded;

        public void OnAnimationEnd(Animator animation)
        {
            OnAnimationEnded?.Invoke(this, EventArgs.Empty);
        }

        public void OnAnimationCancel(Animator animation)
        {
        }

        public void OnAnimationRepeat(Animator animation)
        {
        }

        public void OnAnimationStart(Animator animation)
        {
        }
    }
}
