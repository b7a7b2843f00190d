// Stand-in for the MelriFen SignalR hub (api/MainHub): the app's WebSocketClient joins it with its
// bearer token and listens for "ReceiveMessage"(type, message); the store sends there when the state
// a message reports changes.
using Microsoft.AspNetCore.SignalR;

namespace MelriFen.Backend;

public class MainHub : Hub
{
    public const string Method = "ReceiveMessage";
    private readonly Store _store;

    public MainHub(Store store) => _store = store;

    public static string Group(int userId) => "user-" + userId;

    public override async Task OnConnectedAsync()
    {
        User user;
        string radar, subscription;
        await _store.Gate.WaitAsync();
        try
        {
            user = _store.UserByAccessToken(Context.GetHttpContext()?.Request.Headers.Authorization);
            (radar, subscription) = user == null ? default : (Store.RadarJson(user.Radar), Store.SubscriptionJson(user));
        }
        finally { _store.Gate.Release(); }
        if (user == null)
        {
            Context.Abort();
            return;
        }
        await Groups.AddToGroupAsync(Context.ConnectionId, Group(user.Id));
        // A joining client learns the radar it has running (or none) and its monthly subscription (or none).
        await Clients.Caller.SendAsync(Method, "RadarInit", radar);
        await Clients.Caller.SendAsync(Method, "SubscriptionInit", subscription);
    }
}
