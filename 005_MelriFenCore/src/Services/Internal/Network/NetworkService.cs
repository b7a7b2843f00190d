/*
 * Tracks whether the device has network access and publishes a NetworkStatusChangedMessage when
 * that changes. It checks on timer ticks from the messenger, not on connectivity events.
 */
namespace MelriFen.Core.Services.Internal.Network;

using System;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Platform;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Devices;

public class NetworkService : INetworkService
{
    private readonly IMvxMessenger _messenger;
    private readonly IPlatformNetworkService _platformNetworkService;
    private bool _isConnected;

    [Preserve]
    public NetworkService(IMvxMessenger messenger, IPlatformNetworkService platformNetworkService)
    {
        this._messenger = messenger;
        this._platformNetworkService = platformNetworkService;

        // Starting as connected means a first check that finds no network reports the loss, while
        // a connected start publishes nothing.
        _isConnected = true;
        _messenger.Subscribe<TimerTickMessage>(OnTimerTick, MvxReference.Strong);
    }

    public bool IsNetworkAvailable
    {
        get
        {
            // Android reads availability from the platform service; other platforms require
            // internet access as reported by Connectivity.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                return _platformNetworkService.IsNetworkAvailable;
            }

            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }

    private void OnTimerTick(TimerTickMessage message)
    {
        // Checks only even counters after app start has finished; for example, counters 2 and 4
        // are checked and 3 is skipped.
        if (message.Parameter.IsAppStartFinished && message.Parameter.Counter % 2 == 0 && _isConnected != IsNetworkAvailable)
        {
            _isConnected = IsNetworkAvailable;

            // The message is published on the main thread, so subscribers receive it there.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _messenger.Publish(new NetworkStatusChangedMessage(this, _isConnected));
            });
        }
    }
}
