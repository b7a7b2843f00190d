/*
 * Shows a purchase popover with initial, progress, error and success panels whose texts all come
 * from translation keys. The purchase and retry buttons run PurchaseCommand. The view model's
 * OnStateChanged events drive AnimateStateChange, which swaps panels inside a timed transition and
 * restarts the animation for the new state. Entering Success also plays a slowed handle animation,
 * and an AnimatorListener closes the popover when that animation ends, so the success panel goes
 * away on its own. Every close, from a button, Dismiss or the listener, goes through Close, which
 * requires CanBeClosed and completes the shared TaskCompletionSource with IsSuccess.
 */
using System;
using Android.Animation;
using Android.App;
using Android.OS;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Popover;
using System.Threading.Tasks;

namespace MelriFen.Android.Controls.Popup
{
    public class PurchasePopover : BasePopover
    {
        /// <summary>
        /// Panel transition length in milliseconds.
        /// </summary>
        private const long TransitionAnimationDuration = 200;

        private const int ErrorAnimationMaxFrame = 23;
        /// <summary>
        /// The handle animation plays only frames 0 to 9; its end triggers the automatic close.
        /// </summary>
        private const int HandleAnimationMaxFrame = 9;
        private const int SuccessAnimationMaxFrame = 22;
        private const int ProgressAnimationMaxFrame = 60;

        /// <summary>
        /// At 0.1 the handle animation runs at a tenth of normal speed, so its ten-frame range
        /// lasts as long as about a hundred frames would at normal speed. That delay is the time
        /// the success panel stays up before closing itself.
        /// </summary>
        private const float HandleAnimationSpeed = 0.1f;

        /// <summary>
        /// Receives IsSuccess when the popover closes; TrySetResult in Close ensures only the first
        /// close sets it.
        /// </summary>
        private readonly TaskCompletionSource<bool> _dismissTcs;

        private ViewGroup _bottomSheetView;
        private Com.Airbnb.Lottie.LottieAnimationView _handleAnimation;
        private Com.Airbnb.Lottie.LottieAnimationView _progressAnimation;
        private Com.Airbnb.Lottie.LottieAnimationView _errorAnimation;
        private Com.Airbnb.Lottie.LottieAnimationView _successAnimation;
        private AndroidX.ConstraintLayout.Widget.Group _initialGroup;
        private AndroidX.ConstraintLayout.Widget.Group _progressGroup;
        private AndroidX.ConstraintLayout.Widget.Group _errorGroup;
        private AndroidX.ConstraintLayout.Widget.Group _successGroup;

        public PurchasePopover(Activity activity, PurchasePopoverViewModel viewModel, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.Popover)
        {
            ViewModel = viewModel;
            _dismissTcs = dismissTcs;
        }

        public PurchasePopoverViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.popover_purchase);
            Initialize();
        }

        /// <summary>
        /// Close checks CanBeClosed as well, so an outside dismiss request does nothing while the
        /// view model forbids closing.
        /// </summary>
        public override void Dismiss()
        {
            if (ViewModel.CanBeClosed)
                Close();
        }

        private void Initialize()
        {
            FindViewById<TextView>(Resource.Id.popoverPurchaseTitle).Text = "PurchasePopoverViewModel.Title".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseDescription).Text = "PurchasePopoverViewModel.Message".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseProgressTitle).Text = "PurchasePopoverViewModel.ProgressTitle".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseProgressDescription).Text = "PurchasePopoverViewModel.ProgressMessage".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseErrorTitle).Text = "PurchasePopoverViewModel.ErrorTitle".GetTranslated();
            // Unlike the other texts, the error description is a fixed translation rather than a
            // message from the view model.
            FindViewById<TextView>(Resource.Id.popoverPurchaseErrorDescription).Text = "PurchasePopoverViewModel.ErrorMessage".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseSuccessTitle).Text = "PurchasePopoverViewModel.SuccessTitle".GetTranslated();
            FindViewById<TextView>(Resource.Id.popoverPurchaseSuccessDescription).Text = "PurchasePopoverViewModel.SuccessMessage".GetTranslated();

            var actionButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseActionButton);
            actionButton.Text = "PurchasePopoverViewModel.Purchase".GetTranslated();
            // Runs the purchase; the UI follows through OnStateChanged, not through this handler's
            // completion.
            actionButton.Click += async (_, __) => await ViewModel.PurchaseCommand?.ExecuteAsync();

            var cancelButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseCancelButton);
            cancelButton.Text = "PurchasePopoverViewModel.Cancel".GetTranslated();
            cancelButton.Click += (_, __) => Close();

            var retryButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseRetryButton);
            retryButton.Text = "PurchasePopoverViewModel.RetryPurchase".GetTranslated();
            // Retry runs the same PurchaseCommand, so a failed purchase goes through progress
            // again.
            retryButton.Click += async (_, __) => await ViewModel.PurchaseCommand?.ExecuteAsync();

            var errorCancelButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseErrorCancelButton);
            errorCancelButton.Text = "PurchasePopoverViewModel.ErrorCancel".GetTranslated();
            errorCancelButton.Click += (_, __) => Close();

            var successOkButton = FindViewById<MainButton>(Resource.Id.popoverPurchaseSuccessOkButton);
            successOkButton.Text = "PurchasePopoverViewModel.SuccessOk".GetTranslated();
            // The OK tap closes early; otherwise the handle animation's end closes the popover
            // later.
            successOkButton.Click += (_, __) => Close();

            // Initialize animations
            _errorAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseErrorAnimation);
            _handleAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseHandleAnimation);
            _successAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseSuccessAnimation);
            _progressAnimation = FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.popoverPurchaseProgressAnimation);

            // Initialize groups
            _errorGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseErrorGroup);
            _successGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseSuccessGroup);
            _initialGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseInitialGroup);
            _progressGroup = FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.popoverPurchaseProgressGroup);

            // Bottom sheet view
            _bottomSheetView = FindViewById<ViewGroup>(Resource.Id.design_bottom_sheet);

            // Attach to state changes
            ViewModel.OnStateChanged += (_, e) => AnimateStateChange(e.Item1, e.Item2);

            // Configure all Lottie animations
            ConfigureLottieAnimations();
        }

        /// <summary>
        /// Must run after the animation views have been looked up in Initialize, because it
        /// dereferences every animation field.
        /// </summary>
        private void ConfigureLottieAnimations()
        {
            // Configure handle animation
            var listener = new AnimatorListener();
            // The handle animation is played only on entering Success, so its end closes the
            // popover without a tap. Close still needs CanBeClosed to be true.
            listener.OnAnimationEnded += (_, __) => Close();

            _handleAnimation.AddAnimatorListener(listener);
            _handleAnimation.Speed = HandleAnimationSpeed;

            // Configure other animations
            _progressAnimation.SetMinAndMaxFrame(0, ProgressAnimationMaxFrame);
            _errorAnimation.SetMinAndMaxFrame(0, ErrorAnimationMaxFrame);
            _successAnimation.SetMinAndMaxFrame(0, SuccessAnimationMaxFrame);
            // Each animation is limited to frames 0 through its constant, so PlayAnimation after
            // setting Progress to 0 plays exactly that range.
            _handleAnimation.SetMinAndMaxFrame(0, HandleAnimationMaxFrame);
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
                // Both animations restart from 0. The success animation plays at normal speed, and
                // the slowed handle animation's end then closes the popover through the listener.
                case PopoverState.Success:
                    _successAnimation.Progress = 0f;
                    _handleAnimation.Progress = 0f;
                    _successAnimation.PlayAnimation();
                    _handleAnimation.PlayAnimation();
                    break;
            }
        }

        /// <summary>
        /// For example, InProgress to Success hides the progress group and shows the success group;
        /// any state not listed falls back to the initial group.
        /// </summary>
        private AndroidX.ConstraintLayout.Widget.Group GetGroupForState(PopoverState state)
        {
            return state switch
            {
                PopoverState.InProgress => _progressGroup,
                PopoverState.Success => _successGroup,
                PopoverState.Error => _errorGroup,
                _ => _initialGroup
            };
        }

        /// <summary>
        /// No path here bypasses CanBeClosed, so the popover stays open whenever the view model
        /// reports it cannot be closed, even when the handle animation ends.
        /// </summary>
        private void Close()
        {
            if (ViewModel.CanBeClosed)
            {
                _dismissTcs.TrySetResult(ViewModel.IsSuccess);
                base.Dismiss();
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so the managed object can be registered with the Java
        /// animator as an IAnimatorListener; it forwards only the end callback as a .NET event.
        /// </summary>
        private sealed class AnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
        {
            public event EventHandler OnAnimationEnded;

            public void OnAnimationEnd(Animator animation)
            {
                // Fires for each listener attached to OnAnimationEnded; with none attached the
                // null check makes this a no-op.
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
}
