/*
 * Tracks whether the device has a network by registering a default-network callback with the
 * connectivity manager. IsNetworkAvailable starts true and changes only after Initialize registers
 * the callback. If MainView is missing or the manager can't be obtained, the flag stays true.
 */
using Android.Net;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using ConnectivityManager = Android.Net.ConnectivityManager;
using Logger = MelriFen.Core.Utils.Logger;

namespace MelriFen.Android.Services;

public class PlatformNetworkService : IPlatformNetworkService
{
    public bool IsNetworkAvailable { get; private set; } = true;
    
    public void Initialize()
    {
        if (MainView.Instance == null)
        {
            return;
        }
        
        var connectivityManger = (ConnectivityManager) MainView.Instance.GetSystemService(global::Android.Content.Context.ConnectivityService);
        
        if (connectivityManger == null)
        {
            Logger.Error("ConnectivityManager is null on init");
            return;
        }
        
        var networkCallback = new MelrifenNetworkCallback();
        networkCallback.OnNetworkAvailable += (_, _) =>
        {
            IsNetworkAvailable = true;
        };

        networkCallback.OnNetworkLost += (_, _) =>
        {
            // Losing one network does not always mean being offline, so the active network is read
            // again; a switch from Wi-Fi to mobile data keeps the flag true.
            IsNetworkAvailable = connectivityManger.ActiveNetwork != null;
        };

        try
        {
            connectivityManger.RegisterDefaultNetworkCallback(networkCallback);
            // Set from the current active network right after registering, so the state is right
            // even before the first callback arrives.
            IsNetworkAvailable = connectivityManger.ActiveNetwork != null;
        }
        catch (Exception e)
        {
            Logger.Error(e);
        }
    }

    private class MelrifenNetworkCallback : global::Android.Net.ConnectivityManager.NetworkCallback
    {
        public event EventHandler OnNetworkAvailable;
        public event EventHandler OnNetworkLost;

        public override void OnAvailable(Network network)
        {
            base.OnAvailable(network);
            
            OnNetworkAvailable?.Invoke(this, EventArgs.Empty);
        }

        public override void OnLost(Network network)
        {
            base.OnLost(network);
            
            OnNetworkLost?.Invoke(this, EventArgs.Empty);
        }
    }
}
