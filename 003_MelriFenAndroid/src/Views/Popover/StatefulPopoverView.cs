/*
 * A bottom-sheet dialog that stacks one view per PopoverState in a ConstraintLayout. Callers
 * register each state view with AddState and switch between them with AnimateStateChange. That
 * method animates the visibility swap, then stops the old state's animations and starts the new
 * one's after a short delay. Closing depends on the view model's CanBeClosed unless forced, and
 * the task receives the view model's IsSuccess.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Transitions;
using MelriFen.Android.Views.Popover.States;
using MelriFen.Core.Enum;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Popover;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Android.Views.Popover;

public class StatefulPopoverView : BasePopover
{
    /// <summary>
    /// Created in the constructor and set as content in Show. State views added before Show are
    /// therefore part of the dialog.
    /// </summary>
    private readonly ConstraintLayout _parentLayout;
    private readonly TaskCompletionSource<bool> _dismissTcs;
    private readonly BaseStatefulPopoverViewModel _viewModel;
    /// <summary>
    /// One view per state. Registering the same state twice throws at Dictionary.Add.
    /// </summary>
    private readonly Dictionary<PopoverState, BaseStatefulPopoverStateView> _popoverStateViews;
    private ViewGroup _bottomSheetView;

    public StatefulPopoverView(Activity activity, BaseStatefulPopoverViewModel viewModel, TaskCompletionSource<bool> dismissTcs)
        : base(activity, Resource.Style.WideBottomSheetDialogStyle)
    {
        _viewModel = viewModel;
        _dismissTcs = dismissTcs;
        _parentLayout = new ConstraintLayout(activity);
        _popoverStateViews = new Dictionary<PopoverState, BaseStatefulPopoverStateView>();
    }

    public override void Show()
    {
        // Full width and wrap-content height. The content is set again on every Show.
        this.SetContentView(_parentLayout, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
        base.Show();
    }

    public void AddState(PopoverState state, BaseStatefulPopoverStateView stateView, bool isInitial)
    {
        _popoverStateViews.Add(state, stateView);
        _parentLayout.AddView(stateView);
        // Every state not marked initial starts Gone. An initial view keeps its existing
        // visibility.
        if (!isInitial)
        {
            stateView.Visibility = ViewStates.Gone;
        }
    }

    public void AnimateStateChange(PopoverState oldState, PopoverState newState)
    {
        // Both states must be registered. Otherwise the error is logged and no view changes.
        if (!_popoverStateViews.ContainsKey(oldState) || !_popoverStateViews.ContainsKey(newState))
        {
            Logger.Error("Popover state not found");
            return;
        }

        // Looked up on the first state change and reused after that.
        if (_bottomSheetView == null)
        {
            _bottomSheetView = FindViewById<ViewGroup>(Resource.Id.bottomSheetView);
        }

        // Records the current layout, so the two visibility changes below animate over 200 ms.
        TransitionManager.BeginDelayedTransition(_bottomSheetView, new AutoTransition().SetDuration(200));
        _popoverStateViews[oldState].Visibility = ViewStates.Gone;
        _popoverStateViews[newState].Visibility = ViewStates.Visible;

        // After 150 ms, the old state's animations stop and the new state's start.
        // FromCurrentSynchronizationContext needs this method to be called on a thread with a
        // synchronization context, such as the UI thread.
        Task.Delay(150).ContinueWith(_ =>
        {
            _popoverStateViews[oldState].StopAnimations();
            _popoverStateViews[newState].PlayAnimations();
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    public void PlayAnimations(PopoverState state)
    {
        if (!_popoverStateViews.ContainsKey(state))
        {
            Logger.Error("Popover state not found");
            return;
        }

        _popoverStateViews[state].PlayAnimations();
    }

    /// <summary>
    /// A plain Dismiss never forces, so it does nothing while the view model does not allow
    /// closing.
    /// </summary>
    public override void Dismiss() => Dismiss(false);

    public void Dismiss(bool force)
    {
        if (_viewModel.CanBeClosed || force)
        {
            // TrySetResult keeps the first result if the dialog is closed more than once.
            _dismissTcs.TrySetResult(_viewModel.IsSuccess);
            // Posting base.Dismiss to the main thread lets Dismiss(true) be called from a
            // background thread.
            MainThread.BeginInvokeOnMainThread(() => base.Dismiss());
        }
    }
}
