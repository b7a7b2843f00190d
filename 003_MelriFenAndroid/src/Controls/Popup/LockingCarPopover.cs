/*
 * Shows a locking-car popover that starts the view model's ActionCommand as soon as it is created
 * and then switches between a progress panel and an error panel as the view model reports state
 * changes. Initialize must run after SetContentView, because it looks up every view in the
 * inflated layout. It wires the buttons to the command and to Close, and subscribes to the view
 * model's state, property and close events. AnimateStateChange swaps panel visibility inside one
 * timed layout transition and restarts the matching Lottie animation. Close finishes the shared
 * TaskCompletionSource with IsSuccess before dismissing.
 */
using System;
using Android.App;
using Android.OS;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Popover;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace MelriFen.Android.Controls.Popup
{
    public class LockingCarPopover : BasePopover
    {

        /// <summary>
        /// Length of the layout transition run on each state change, in milliseconds, as passed to
        /// Transition.SetDuration.
        /// </summary>
        private const long TransitionAnimationDuration = 200;

        /// <summary>
        /// Playback of each Lottie animation is clamped to frames 0 through these values by
        /// ConfigureLottieAnimations.
        /// </summary>
        private const int ErrorAnimationMaxFrame = 23;
        private const int ProgressAnimationMaxFrame = 60;

        /// <summary>
        /// Receives the view model's IsSuccess when the popover closes, so whoever holds the same
        /// source can await the outcome.
        /// </summary>
        private readonly TaskCompletionSource<bool> _dismissTcs;

        private ViewGroup _bottomSheetView;
        private Com.Airbnb.Lottie.LottieAnimationView _progressAnimation;
        private Com.Airbnb.Lottie.LottieAnimationView _errorAnimation;
        private AndroidX.ConstraintLayout.Widget.Group _progressGroup;
        private AndroidX.ConstraintLayout.Widget.Group _errorGroup;

        public LockingCarPopover(Activity activity, LockingCarPopoverViewModel viewModel,
            TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.Popover)
        {
            ViewModel = viewModel;
            _dismissTcs = dismissTcs;
        }

        public LockingCarPopoverViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.popover_locking_car);
            Initialize();

            // The command is started without awaiting it, so OnCreate returns at once; its
            // progress reaches the UI only through OnStateChanged, which Initialize has already
            // subscribed to.
            ViewModel.ActionCommand.ExecuteAsync();
        }

        /// <summary>
        /// Any outside request to dismiss is ignored while the view model reports CanBeClosed as
        /// false.
        /// </summary>
        public override void Dismiss()
        {
            if (ViewModel.CanBeClosed)
                Close(false);
        }

        private void Initialize()
        {
            FindViewById<TextView>(Resource.Id.popoverPurchaseProgressTitle).Text = "LockingCarPopoverViewModel.ProgressTitle".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseProgressDescription).Text = "LockingCarPopoverViewModel.ProgressMessage".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseErrorTitle).Text = "LockingCarPopoverViewModel.ErrorTitle".GetTranslated();

            var errorMessage = FindViewById<TextView>(Resource.Id.popoverPurchaseErrorDescription);
            errorMessage.Text = ViewModel.ErrorMessage;

            var retryButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseRetryButton);
            retryButton.Text = "LockingCarPopoverViewModel.ErrorRetry".GetTranslated();
            // Retry reruns the same command that OnCreate started, so the view model goes through
            // its states again.
            retryButton.Click += async (_, __) => await ViewModel.ActionCommand?.ExecuteAsync();

            var errorCancelButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseErrorCancelButton);
            errorCancelButton.Text = "LockingCarPopoverViewModel.ErrorCancel".GetTranslated();
            errorCancelButton.Click += (_, __) => Close(false);

            // Initialize animations
            _errorAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseErrorAnimation);
            _progressAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseProgressAnimation);

            // Initialize groups
            _errorGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseErrorGroup);
            _progressGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseProgressGroup);

            // Bottom sheet view
            _bottomSheetView = FindViewById<ViewGroup>(Resource.Id.design_bottom_sheet);

            // Attach to state changes
            ViewModel.OnStateChanged += (_, e) => AnimateStateChange(e.Item1, e.Item2);
            // Keeps the error text current, because ErrorMessage can change after Initialize first
            // copied it.
            ViewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.ErrorMessage))
                    errorMessage.Text = ViewModel.ErrorMessage;
            };
            // A close requested by the view model passes forceClose, so it closes even while
            // CanBeClosed is false.
            ViewModel.OnCloseRequested += (_, __) => Close(true);

            // Configure all Lottie animations
            ConfigureLottieAnimations();
        }

        private void ConfigureLottieAnimations()
        {
            // Configure other animations
            _progressAnimation.SetMinAndMaxFrame(0, ProgressAnimationMaxFrame);
            // The popover opens directly on the progress panel while ActionCommand runs, so the
            // progress animation starts from its first frame here rather than waiting for a state
            // change.
            _progressAnimation.Progress = 0f;
            _progressAnimation.PlayAnimation();

            _errorAnimation.SetMinAndMaxFrame(0, ErrorAnimationMaxFrame);
        }

        private void AnimateStateChange(PopoverState oldState, PopoverState newState)
        {
            // Get groups for states
            var oldGroup = GetGroupForState(oldState);
            var newGroup = GetGroupForState(newState);

            // Pause animations based on state
            if (oldState == PopoverState.InProgress)
                _progressAnimation.PauseAnimation();

            // Set delayed transition 
            TransitionManager.BeginDelayedTransition(_bottomSheetView, new AutoTransition().SetDuration(TransitionAnimationDuration));

            // Switch groups visibility
            oldGroup.Visibility = ViewStates.Gone;
            newGroup.Visibility = ViewStates.Visible;

            // Play state specific animations
            switch (newState)
            {
                case PopoverState.InProgress:
                    _progressAnimation.Progress = 0f;
                    _progressAnimation.PlayAnimation();
                    break;
                case PopoverState.Error:
                    _errorAnimation.Progress = 0f;
                    _errorAnimation.PlayAnimation();
                    break;
            }
        }

        /// <summary>
        /// Only Error has its own panel and every other state maps to the progress group. Error to
        /// InProgress hides the error group and shows the progress group, while a change between
        /// two non-error states sets the progress group to Gone and then straight back to Visible.
        /// </summary>
        private AndroidX.ConstraintLayout.Widget.Group GetGroupForState(PopoverState state)
        {
            return state switch
            {
                PopoverState.Error => _errorGroup,
                _ => _progressGroup
            };
        }

        private void Close(bool forceClose = false)
        {
            // TrySetResult keeps a repeated close from throwing once the source already holds a
            // result; only the first result is kept.
            if (forceClose || ViewModel.CanBeClosed)
            {
                _dismissTcs.TrySetResult(ViewModel.IsSuccess);
                base.Dismiss();
            }
        }
    }
}
