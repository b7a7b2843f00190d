/*
 * Shows a verification code together with the progress of a driver license check, switching among
 * progress, error and success overlays as the view model's State changes. OnCreateView inflates
 * the layout with an empty toolbar title. SetBindings sets texts, prepares three Lottie
 * animations, wires the buttons and subscribes a PropertyChanged handler kept in a field so
 * OnDestroyView can remove it. Each State change starts a delayed AutoTransition with this
 * fragment as listener, and OnTransitionEnd then rechecks whether the footer separator should
 * show, because the overlays change the content height. The separator is also rechecked on scroll
 * and once after layout through Post, and scrolling toggles the toolbar's elevation.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using AndroidX.Core.Widget;
using Android.Animation;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Transitions;
using MelriFen.Core;
using MelriFen.Core.Extensions;
using Com.Airbnb.Lottie;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Views.View;

namespace MelriFen.Android.Views.VerifyDriverLicense;

[MvxFragmentPresentation(
    addToBackStack: true,
    enterAnimation: 2130772037,
    exitAnimation: Resource.Animation.fade_out,
    popEnterAnimation: Resource.Animation.fade_in,
    popExitAnimation: 2130772038)]
public class VerifyDriverLicenseVerificationCodeView : BaseFragment<VerifyDriverLicenseVerificationCodeViewModel>,
    Transition.ITransitionListener
{
    /// <summary>
    /// Length of the AutoTransition started on each State change.
    /// </summary>
    private const int AnimationDuration = 150; // in milliseconds
    /// <summary>
    /// Toolbar elevation used while content is scrolled off the top; it is converted to pixels on
    /// first use and cached in _appBarLayoutElevationInPx.
    /// </summary>
    private const int AppBarLayoutElevationInDp = 3;
    
    /// <summary>
    /// Null until the first scroll past the top, then reused.
    /// </summary>
    int? _appBarLayoutElevationInPx;
    FrameLayout _footerSeparator;
    NestedScrollView _contentScrollView;
    /// <summary>
    /// The delegate is kept so the same instance can be removed later; an equal-looking new lambda
    /// would not match it.
    /// </summary>
    PropertyChangedEventHandler _viewModelPropertyChangedHandler;

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);

        var view = this.BindingInflate(Resource.Layout.fragment_driver_license_verification_code, null);
        SetupNavigationBar(view, Resource.Id.toolbar, string.Empty);
        
        return view;
    }

    /// <summary>
    /// Runs after each state transition has finished, when the new layout sizes are final, so the
    /// separator check sees the content height after the transition.
    /// </summary>
    public void OnTransitionEnd(Transition transition)
    {
        // Guards against callbacks that arrive before SetBindings has assigned these fields.
        if (_footerSeparator == null || _contentScrollView == null)
        {
            return;
        }
        
        _footerSeparator.Visibility = 
            _contentScrollView.IsContentBottomFullyVisible() ? 
            ViewStates.Invisible : 
            ViewStates.Visible;
    }
    /// <summary>
    /// The remaining interface callbacks have nothing to do.
    /// </summary>
    public void OnTransitionCancel(Transition transition) { }
    public void OnTransitionPause(Transition transition) { }
    public void OnTransitionResume(Transition transition) { }
    public void OnTransitionStart(Transition transition) { }

    public override void OnDestroyView()
    {
        // ViewModel may already be null, and the handler stays null when SetBindings returned
        // early on a null View.
        if (ViewModel != null && _viewModelPropertyChangedHandler != null)
        {
            ViewModel.PropertyChanged -= _viewModelPropertyChangedHandler;
        }
        // Cleared so a later SetBindings does not try to remove a handler that is no longer
        // subscribed.
        _viewModelPropertyChangedHandler = null;

        base.OnDestroyView();
    }

    protected override void SetBindings()
    {
        if (View == null)
        {
            return;
        }
        
        var toolbar = View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
        _footerSeparator = View.FindViewById<FrameLayout>(Resource.Id.footer_separator);
        _contentScrollView = View.FindViewById<NestedScrollView>(Resource.Id.content_scroll_view);

        View.FindViewById<TextView>(Resource.Id.page_title).Text = "VerifyDriverLicenseVerificationCodeViewModel.Title".GetTranslated();
        // These four texts are read once here; later changes to these view model properties do not
        // reach the views.
        View.FindViewById<TextView>(Resource.Id.progress_title).Text = ViewModel?.ProgressTitle;
        View.FindViewById<TextView>(Resource.Id.progress_subtitle).Text = ViewModel?.ProgressSubtitle;
        View.FindViewById<TextView>(Resource.Id.success_title).Text = ViewModel?.SuccessTitle;
        View.FindViewById<TextView>(Resource.Id.success_subtitle).Text = ViewModel?.SuccessMessage;

        var tryAgainButton = View.FindViewById<MainButton>(Resource.Id.try_again_button);
        tryAgainButton.Text = "VerifyDriverLicenseVerificationCodeViewModel.TryAgain".GetTranslated();
        tryAgainButton.Click += async (_, _) =>
        {
            await (ViewModel?.TryAgainCommand.ExecuteAsync() ?? Task.CompletedTask);
        };
        
        var cancelButton = View.FindViewById<MainButton>(Resource.Id.cancel_button);
        cancelButton.Text = "VerifyDriverLicenseVerificationCodeViewModel.Cancel".GetTranslated();
        cancelButton.Click += async (_, _) =>
        {
            await (ViewModel?.CancelCommand.ExecuteAsync() ?? Task.CompletedTask);
        };
        
        var progressAnimationView = View.FindViewById<LottieAnimationView>(Resource.Id.progress_animation);
        var successAnimationView = View.FindViewById<LottieAnimationView>(Resource.Id.success_animation);
        var errorAnimationView = View.FindViewById<LottieAnimationView>(Resource.Id.error_animation);
        
        var progressGroup = View.FindViewById<Group>(Resource.Id.progress_overlay_group);
        var successGroup = View.FindViewById<Group>(Resource.Id.success_overlay_group);
        var errorGroup = View.FindViewById<Group>(Resource.Id.error_overlay_group);
        
        progressAnimationView.SetAnimation(Resource.Raw.small_loader_animation);
        // The loader loops indefinitely, while the success and error animations below play once
        // (RepeatCount 0).
        progressAnimationView.RepeatCount = ValueAnimator.Infinite;
        // Started here, so the loader runs before any State change arrives.
        progressAnimationView.PlayAnimation();

        successAnimationView.SetAnimation(Resource.Raw.tick_animation);
        successAnimationView.RepeatCount = 0;
        
        errorAnimationView.SetAnimation(Resource.Raw.error_animation);
        errorAnimationView.RepeatCount = 0;
        
        _contentScrollView.ScrollChange += (_, e) =>
        {
            _footerSeparator.Visibility = 
                _contentScrollView.IsContentBottomFullyVisible() ? 
                    ViewStates.Invisible : 
                    ViewStates.Visible;
            
            // Elevation applies only while content is scrolled away from the top. Example: ScrollY
            // 0 gives 0; any positive ScrollY gives 3 dp, which is 9 px at density 3.
            if (e.ScrollY > 0)
            {
                _appBarLayoutElevationInPx ??= DensityHelper.DpToPx(AppBarLayoutElevationInDp, Context);
                toolbar.Elevation = _appBarLayoutElevationInPx.Value;
            }
            else
            {
                toolbar.Elevation = 0;                
            }
        };

        var set = this.CreateBindingSet<VerifyDriverLicenseVerificationCodeView, VerifyDriverLicenseVerificationCodeViewModel>();
        set.Bind(View.FindViewById<TextView>(Resource.Id.code)).To(vm => vm.Code);
        set.Bind(View.FindViewById<TextView>(Resource.Id.error_title)).To(vm => vm.ErrorTitle);
        set.Apply();
        
        // Posted so the check runs after the view is laid out and uses measured scroll content
        // sizes.
        View?.Post(() =>
        {
            _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible() ? 
                ViewStates.Invisible : 
                ViewStates.Visible;
        });
        
        // This handler is attached on every SetBindings call and keeps references to the views
        // found here until the view is destroyed.
        if (_viewModelPropertyChangedHandler != null)
        {
            // Removing the earlier handler first keeps at most one subscribed, so a repeated
            // SetBindings does not run each State transition twice.
            ViewModel.PropertyChanged -= _viewModelPropertyChangedHandler;
        }
        _viewModelPropertyChangedHandler = (_, e) =>
        {
            if (e.PropertyName == nameof(VerifyDriverLicenseVerificationCodeViewModel.CancelButtonTitle))
            {
                // Of the button texts, only the cancel title follows the view model after setup.
                cancelButton.Text = ViewModel.CancelButtonTitle;
            }

            if (e.PropertyName == nameof(VerifyDriverLicenseVerificationCodeViewModel.State))
            {
                var transition = new AutoTransition().SetDuration(AnimationDuration);
                transition.SetDuration(AnimationDuration);
                transition.AddListener(this);
                // BeginDelayedTransition records the current layout and then animates the
                // visibility changes made below over 150 ms, with this fragment told when it ends.
                TransitionManager.BeginDelayedTransition((ViewGroup)View, transition);
                
                // Each branch pauses the other two animations, rewinds its own to 0 so it replays
                // from the start, and shows only its group; the try-again button is visible only
                // in Error.
                if (ViewModel.State == VerifyDriverLicenseVerificationCodeViewModel.VerificationCodeState.Progress)
                {
                    errorAnimationView.PauseAnimation();
                    successAnimationView.PauseAnimation();
                        
                    progressAnimationView.Progress = 0;
                    progressAnimationView.PlayAnimation();
                    
                    errorGroup.Visibility = ViewStates.Gone;
                    tryAgainButton.Visibility = ViewStates.Gone;
                    successGroup.Visibility = ViewStates.Gone;
                    progressGroup.Visibility = ViewStates.Visible;
                }
                else if (ViewModel.State == VerifyDriverLicenseVerificationCodeViewModel.VerificationCodeState.Error)
                {
                    progressAnimationView.PauseAnimation();
                    successAnimationView.PauseAnimation();

                    errorAnimationView.Progress = 0;
                    errorAnimationView.PlayAnimation();

                    progressGroup.Visibility = ViewStates.Gone;
                    successGroup.Visibility = ViewStates.Gone;
                    errorGroup.Visibility = ViewStates.Visible;
                    tryAgainButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    // Any State other than Progress or Error is shown as success.
                    progressAnimationView.PauseAnimation();
                    errorAnimationView.PauseAnimation();

                    successAnimationView.Progress = 0;
                    successAnimationView.PlayAnimation();
                    
                    progressGroup.Visibility = ViewStates.Gone;
                    errorGroup.Visibility = ViewStates.Gone;
                    tryAgainButton.Visibility = ViewStates.Gone;
                    successGroup.Visibility = ViewStates.Visible; 
                }
            }
        };
        ViewModel.PropertyChanged += _viewModelPropertyChangedHandler;
    }
}
