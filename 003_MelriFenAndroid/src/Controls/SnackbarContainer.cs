/*
 * Shows queued snackbars from ISnackbarService one at a time, only those whose ContainerType
 * matches this container. Each CollectionUpdated event looks up the view model by id and ignores
 * the ones meant for other containers. A network update retargets the network snackbar already on
 * screen instead of queuing a second one. Otherwise, when nothing is shown, ShowSnackbar takes the
 * first matching entry, builds its view, animates it in, starts a five-second auto-close and
 * removes the entry from the service. When a hide animation finishes, the view is removed and
 * ShowSnackbar runs again, which drains the queue. SetContainerType should be called before
 * updates arrive, since until then the field holds the enum's default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Views.Snackbar;
using MelriFen.Android.Utils;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal.Snackbar;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.Snackbar;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;

namespace MelriFen.Android.Controls;

public class SnackbarContainer : FrameLayout
{
    /// <summary>
    /// Seconds a snackbar stays visible before it is hidden automatically.
    /// </summary>
    private const int AutoCloseDurationSeconds = 5;

    private ISnackbarService _snackbarService;
    private SnackbarContainerType _containerType;

    /// <summary>
    /// The snackbar view currently added as a child; it is null between snackbars and is cleared in
    /// the hide handler.
    /// </summary>
    private BaseSnackbarView _activeSnackbarView;
    /// <summary>
    /// Shared by both auto-close timers: each new timer cancels and disposes the previous source,
    /// so at most one auto-close is pending.
    /// </summary>
    private CancellationTokenSource _snackbarAutoCloseCts;

    public SnackbarContainer(Context context, IAttributeSet attrs) : base(context, attrs)
    {
        Initialize();
    }

    public void SetContainerType(SnackbarContainerType containerType)
    {
        _containerType = containerType;
    }

    protected override void OnDetachedFromWindow()
    {
        if (_snackbarService != null)
        {
            _snackbarService.CollectionUpdated -= SnackbarServiceOnCollectionUpdated;
        }

        base.OnDetachedFromWindow();
    }

    private void Initialize()
    {
        _snackbarService = Mvx.IoCProvider?.Resolve<ISnackbarService>();
        if (_snackbarService == null)
        {
            Logger.Error($"Cannot resolve {nameof(ISnackbarService)}");
            return;
        }

        _snackbarService.CollectionUpdated += SnackbarServiceOnCollectionUpdated;
    }

    private void SnackbarServiceOnCollectionUpdated(object sender, Guid id)
    {
        SnackbarViewModel snackbarViewModel = null;
        // The early return fires only when the service exists and the id is missing. If the
        // service is null, the comparison is null == false, which is false, so the method
        // continues with a null view model and then exits at the container check, because null !=
        // _containerType.
        if (_snackbarService?.SnackbarViewModels.TryGetValue(id, out snackbarViewModel) == false)
        {
            return;
        }


        if (snackbarViewModel?.ContainerType != _containerType)
        {
            return;
        }

        if (snackbarViewModel.Type is SnackbarType.Internet or SnackbarType.NoInternetConnection)
        {
            // An Internet or NoInternetConnection update while a network snackbar is showing
            // switches that view's state in place and drops the entry, so no second network
            // snackbar is stacked.
            if (_activeSnackbarView is NetworkSnackbarView networkSnackbarView)
            {
                var isConnected = snackbarViewModel.Type == SnackbarType.Internet;
                networkSnackbarView.AnimateStateChange(isConnected);
                _snackbarService?.SnackbarViewModels.Remove(id);
                // When the state is disconnected, no timer starts, and the offline banner stays
                // until a connected update arrives.
                if (!networkSnackbarView.IsConnectedState)
                {
                    return;
                }

                // Restarts the countdown, replacing any pending auto-close, so the connected
                // banner hides five seconds after the latest switch.
                _snackbarAutoCloseCts?.Cancel();
                _snackbarAutoCloseCts?.Dispose();
                _snackbarAutoCloseCts = new CancellationTokenSource();
                var token = _snackbarAutoCloseCts.Token;
                Task.Run(async () =>
                {
                    await Task.Delay(TimeSpan.FromSeconds(AutoCloseDurationSeconds), token);
                    // Checks the state again after the delay because a disconnect during the five
                    // seconds must keep the banner up.
                    if (networkSnackbarView.IsConnectedState && !token.IsCancellationRequested)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            networkSnackbarView.Hide();
                        });
                        _snackbarAutoCloseCts?.Cancel();
                        _snackbarAutoCloseCts?.Dispose();
                        _snackbarAutoCloseCts = null;
                    }
                }, token);
                return;
            }
        }

        // A child means a snackbar is already on screen. The new entry stays queued in the service
        // and is shown by the hide handler's call to ShowSnackbar.
        if (this.ChildCount > 0)
        {
            return;
        }
        ShowSnackbar();
    }

    private void ShowSnackbar()
    {
        if (Context is null || _snackbarService is null || !_snackbarService.SnackbarViewModels.Any())
        {
            return;
        }

        var autoCloseWhenHidden = true;

        // FirstOrDefault on the dictionary returns a default KeyValuePair (empty Guid, null value)
        // when no entry belongs to this container, which the next check detects.
        var buffer = _snackbarService.SnackbarViewModels.FirstOrDefault(x => x.Value.ContainerType == _containerType);
        if (buffer.Equals(new KeyValuePair<Guid, SnackbarViewModel>()))
        {
            return;
        }

        switch (buffer.Value.Type)
        {
            case SnackbarType.Info:
            case SnackbarType.ActiveAccount:
                _activeSnackbarView = new InfoSnackbarView(Context, buffer.Value);
                break;
            case SnackbarType.Internet:
                _activeSnackbarView = new NetworkSnackbarView(Context, this, true);
                break;
            // The offline banner cancels any pending timer and turns auto-close off, so it stays
            // until an Internet update switches it through the path in the update handler.
            case SnackbarType.NoInternetConnection:
                _activeSnackbarView = new NetworkSnackbarView(Context, this, false);
                _snackbarAutoCloseCts?.Cancel();
                _snackbarAutoCloseCts?.Dispose();
                _snackbarAutoCloseCts = null;
                autoCloseWhenHidden = false;
                break;
        }

        if (_activeSnackbarView is null)
        {
            return;
        }

        // Removing the view and clearing the field before calling ShowSnackbar lets the next
        // queued entry for this container appear as soon as the current one finishes hiding.
        _activeSnackbarView.HideAnimationCompleted += (_, _) =>
        {
            RemoveView(_activeSnackbarView);
            _activeSnackbarView = null;
            ShowSnackbar();
        };

        AddView(_activeSnackbarView);
        _activeSnackbarView.AnimateShow();
        if (autoCloseWhenHidden)
        {
            _snackbarAutoCloseCts?.Cancel();
            _snackbarAutoCloseCts?.Dispose();
            _snackbarAutoCloseCts = new CancellationTokenSource();
            var token = _snackbarAutoCloseCts.Token;
            Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromSeconds(AutoCloseDurationSeconds), token);
                if (!token.IsCancellationRequested)
                {
                    MainThread.BeginInvokeOnMainThread(() => { _activeSnackbarView?.Hide(); });
                    _snackbarAutoCloseCts?.Cancel();
                    _snackbarAutoCloseCts?.Dispose();
                    _snackbarAutoCloseCts = null;
                }
            }, token);
        }

        // The entry is removed only after its view is shown, so an entry that could not be shown
        // stays queued.
        _snackbarService.SnackbarViewModels.Remove(buffer.Key);
    }
}
