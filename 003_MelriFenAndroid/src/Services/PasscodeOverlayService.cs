/*
 * Shows at most one passcode overlay at a time and gives callers a task that completes with true
 * when the overlay closes. Open creates the task and schedules the overlay on the main thread;
 * Close dismisses it there and completes the task.
 */
using MelriFen.Android.Views.Authorize;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.Authorize;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Android.Services;

public class PasscodeOverlayService : IPasscodeOverlayService
{
    private PasscodeOverlayView _passcodeOverlay;
    private TaskCompletionSource<bool> _tcs;

    public bool IsVisible { get; private set; }

    public Task<bool> Open(PasscodeOverlayViewModel viewModel)
    {
        if (IsVisible)
        {
            // A repeated Open while the overlay is visible returns the pending task instead of
            // showing a second overlay.
            return _tcs.Task;
        }
        
        // RunContinuationsAsynchronously keeps awaiting code from running inside Close's
        // main-thread callback when the result is set.
        _tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Set before the overlay is shown on the main thread, so a call in between gets the same
        // task.
        IsVisible = true;
        
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _passcodeOverlay = new PasscodeOverlayView(MainView.Instance, viewModel, Resource.Style.Dialog);
            _passcodeOverlay.Show();
            
            viewModel.OnAppearedCommand?.Execute();
        });
        
        return _tcs.Task;
    }

    public void Close()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _passcodeOverlay?.Dismiss();
            _tcs?.TrySetResult(true);
            // The flag clears only when the main thread runs this, so an Open in between still
            // gets the task that was just completed.
            IsVisible = false;
        });
    }
}
