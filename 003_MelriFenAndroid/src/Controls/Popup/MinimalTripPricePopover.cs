/*
 * Shows a minimal-trip-price popover with three panels: an initial alert, progress and error. The
 * alert and progress texts come from the view model, and the error texts come partly from
 * translation keys. Unlike a popover that starts work on creation, it waits until the user taps
 * the action button, which runs ActionCommand. The view model then raises OnStateChanged, and
 * AnimateStateChange hides the old panel and shows the new one in one timed transition. Every
 * close goes through Close, which completes the shared TaskCompletionSource with IsSuccess.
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
    public class MinimalTripPricePopover : BasePopover
    {

        /// <summary>
        /// Duration of the layout transition between panels, in milliseconds.
        /// </summary>
        private const long TransitionAnimationDuration = 200;

        /// <summary>
        /// Last frames the error and progress Lottie animations may play; playback is clamped to
        /// frames 0 through these values.
        /// </summary>
        private const int ErrorAnimationMaxFrame = 23;
        private const int ProgressAnimationMaxFrame = 60;

        /// <summary>
        /// Completed with the view model's IsSuccess when the popover closes.
        /// </summary>
        private readonly TaskCompletionSource<bool> _dismissTcs;

        private ViewGroup _bottomSheetView;
        private Com.Airbnb.Lottie.LottieAnimationView _progressAnimation;
        private Com.Airbnb.Lottie.LottieAnimationView _errorAnimation;
        /// <summary>
        /// Panel shown before the command runs; it is the fallback for any state other than
        /// InProgress and Error.
        /// </summary>
        private AndroidX.ConstraintLayout.Widget.Group _initialGroup;
        private AndroidX.ConstraintLayout.Widget.Group _progressGroup;
        private AndroidX.ConstraintLayout.Widget.Group _errorGroup;

        public MinimalTripPricePopover(Activity activity, MinimalTripPricePopoverViewModel viewModel,
            TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.Popover)
        {
            ViewModel = viewModel;
            _dismissTcs = dismissTcs;
        }

        public MinimalTripPricePopoverViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.popover_minimal_trip_price);
            // No command is started here; the popover stays on the initial panel until the action
            // button is tapped.
            Initialize();
        }

        public override void Dismiss()
        {
            // Outside dismiss requests only take effect when the view model allows closing.
            if (ViewModel.CanBeClosed)
                Close(false);
        }

        private void Initialize()
        {
            // The alert and progress texts are read once from the view model, so later changes to
            // those properties do not reach these views.
            FindViewById<TextView>(Resource.Id.popoverPurchaseTitle).Text = ViewModel.AlertTitle;
            FindViewById<TextView>(Resource.Id.popoverPurchaseDescription).Text = ViewModel.AlertMessage;
            FindViewById<TextView>(Resource.Id.popoverPurchaseProgressTitle).Text = ViewModel.ProgressTitle;
            FindViewById<TextView>(Resource.Id.popoverPurchaseProgressDescription).Text = ViewModel.ProgressMessage;
            FindViewById<TextView>(Resource.Id.popoverPurchaseErrorTitle).Text = "MinimalTripPricePopoverViewModel.ErrorTitle".GetTranslated();

            var errorMessage = FindViewById<TextView>(Resource.Id.popoverPurchaseErrorDescription);
            errorMessage.Text = ViewModel.ErrorMessage;

            var actionButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseActionButton);
            actionButton.Text = ViewModel.AlertActionTitle;
            // Starts the view model's command. Panel changes then arrive through OnStateChanged
            // rather than from this handler.
            actionButton.Click += async (_, __) => await ViewModel.ActionCommand?.ExecuteAsync();

            var cancelButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseCancelButton);
            cancelButton.Text = "MinimalTripPricePopoverViewModel.AlertCancel".GetTranslated();
            // Close(false) honours CanBeClosed, so a cancel tap while the view model forbids
            // closing does nothing.
            cancelButton.Click += (_, __) => Close(false);

            var retryButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseRetryButton);
            retryButton.Text = "MinimalTripPricePopoverViewModel.ErrorRetry".GetTranslated();
            // Retry runs the same ActionCommand as the action button.
            retryButton.Click += async (_, __) => await ViewModel.ActionCommand?.ExecuteAsync();

            var errorCancelButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseErrorCancelButton);
            errorCancelButton.Text = "PurchasePopoverViewModel.ErrorCancel".GetTranslated();
            errorCancelButton.Click += (_, __) => Close(false);

            // Initialize animations
            _errorAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseErrorAnimation);
            _progressAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseProgressAnimation);

            // Initialize groups
            _errorGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseErrorGroup);
            _initialGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseInitialGroup);
            _progressGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseProgressGroup);

            // Bottom sheet view
            _bottomSheetView = FindViewById<ViewGroup>(Resource.Id.design_bottom_sheet);

            // Attach to state changes
            ViewModel.OnStateChanged += (_, e) => AnimateStateChange(e.Item1, e.Item2);
            // Error text is refreshed on every ErrorMessage change, because the view model can set
            // it after Initialize ran.
            ViewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.ErrorMessage))
                    errorMessage.Text = ViewModel.ErrorMessage;
            };
            // View-model close requests force the close regardless of CanBeClosed.
            ViewModel.OnCloseRequested += (_, __) => Close(true);

            // Configure all Lottie animations
            ConfigureLottieAnimations();
        }

        /// <summary>
        /// Only frame ranges are set here; the progress animation is first played when
        /// AnimateStateChange enters InProgress, because the popover opens on the initial panel.
        /// </summary>
        private void ConfigureLottieAnimations()
        {
            // Configure other animations
            _progressAnimation.SetMinAndMaxFrame(0, ProgressAnimationMaxFrame);
            _errorAnimation.SetMinAndMaxFrame(0, ErrorAnimationMaxFrame);
        }

        private void AnimateStateChange(PopoverState oldState, PopoverState newState)
        {
            // Get groups for states
            var oldGroup = GetGroupForState(oldState);
            // Both groups are resolved before any change so that the outgoing panel can be hidden
            // and the incoming one shown inside a single transition.
            var newGroup = GetGroupForState(newState);

            // Pause animations based on state
            if (oldState == PopoverState.InProgress)
                _progressAnimation.PauseAnimation();

            // Set delayed transition 
            TransitionManager.BeginDelayedTransition(_bottomSheetView, new AutoTransition().SetDuration(TransitionAnimationDuration));

            // Switch groups visibility
            oldGroup.Visibility = ViewStates.Gone;
            // Both visibility changes happen after BeginDelayedTransition, which records the
            // current layout first and then animates these changes over the set duration.
            newGroup.Visibility = ViewStates.Visible;

            // Play state specific animations
            switch (newState)
            {
                case PopoverState.InProgress:
                    // Restarting from 0 makes each entry into a state replay its animation from
                    // the beginning, even after an earlier pause.
                    _progressAnimation.Progress = 0f;
                    _progressAnimation.PlayAnimation();
                    break;
                case PopoverState.Error:
                    _errorAnimation.Progress = 0f;
                    _errorAnimation.PlayAnimation();
                    break;
            }
        }

        private AndroidX.ConstraintLayout.Widget.Group GetGroupForState(PopoverState state)
        {
            // For example, InProgress to Error hides the progress group and shows the error group,
            // while Error to any state that is neither InProgress nor Error returns to the initial
            // group.
            return state switch
            {
                PopoverState.InProgress => _progressGroup,
                PopoverState.Error => _errorGroup,
                _ => _initialGroup
            };
        }

        private void Close(bool forceClose = false)
        {
            // forceClose is true only for the view model's own close request; button taps and
            // Dismiss pass false.
            if (forceClose || ViewModel.CanBeClosed)
            {
                _dismissTcs.TrySetResult(ViewModel.IsSuccess);
                base.Dismiss();
            }
        }
    }
}
