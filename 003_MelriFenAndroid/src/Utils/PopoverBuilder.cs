/*
 * Assembles a stateful popover dialog for a view model. It creates the view, hooks view model
 * events to animations and dismissal, and adds one state view for each popover interface the view
 * model implements. Once the dialog is shown, the current state's animations play and the view
 * model's initial command starts.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using MelriFen.Android.Views.Popover;
using MelriFen.Android.Views.Popover.States;
using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Popover.Interfaces;
using Java.Lang;
using MvvmCross.Commands;

namespace MelriFen.Android.Utils
{
    public class PopoverBuilder
    {
        public StatefulPopoverView GetStatefulPopover(Activity context, TaskCompletionSource<bool> dismissTcs, BaseStatefulPopoverViewModel viewModel)
        {
            var statefulPopoverView = new StatefulPopoverView(context, viewModel, dismissTcs);

            // The listener turns the Java show callback into a .NET event, so the lambda below can
            // capture the view and the view model.
            var listener = new PopoverOnShowListener();
            listener.OnShowFinished += (_, _) =>
            {
                // Runs after the dialog is visible. The command is cast to MvxAsyncCommand, a null
                // command is skipped, and the returned task is not awaited.
                statefulPopoverView.PlayAnimations(viewModel.State);
                ((MvxAsyncCommand)viewModel.InitialAutoExecutingCommand)?.ExecuteAsync();
            };

            statefulPopoverView.SetOnShowListener(listener);

            // Item1 and Item2 of the event tuple are passed straight to AnimateStateChange.
            viewModel.OnStateChanged += (_, e) => statefulPopoverView.AnimateStateChange(e.Item1, e.Item2);
            viewModel.OnCloseRequested += (_, _) => statefulPopoverView.Dismiss(true);

            // A view model may implement several of these interfaces, and each one adds its own
            // state. The last argument is true only for the state equal to viewModel.State, so at
            // most one state starts active.
            if (viewModel is IAlertPopover alertPopover)
                statefulPopoverView.AddState(PopoverState.Alert, new StatefulPopoverAlertView(context,
                        viewModel,
                        alertPopover),
                    viewModel.State == PopoverState.Alert);
            
            if (viewModel is IProgressPopover progressPopover)
                statefulPopoverView.AddState(PopoverState.Progress, new StatefulPopoverProgressView(context,
                        viewModel,
                        progressPopover),
                    viewModel.State == PopoverState.Progress);

            if (viewModel is IErrorPopover errorVoicePopover)
                statefulPopoverView.AddState(PopoverState.Error,
                    new StatefulPopoverErrorView(context,
                        viewModel,
                        errorVoicePopover),
                    viewModel.State == PopoverState.Error);
            
            if (viewModel is ISuccessPopover successVoicePopover)
                statefulPopoverView.AddState(PopoverState.Success, 
                    new StatefulPopoverSuccessView(context,
                        viewModel,
                        successVoicePopover),
                    viewModel.State == PopoverState.Success);
            
            return statefulPopoverView;
        }
        
        private class PopoverOnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
        {
            public event EventHandler OnShowFinished;

            public void OnShow(IDialogInterface dialog)
            {
                OnShowFinished?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
