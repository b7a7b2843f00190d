/*
 * Maintains one SignalR hub connection to the current country's WebSocket endpoint and dispatches
 * its messages to the registered handlers. Connect opens the connection only when the network is
 * up, the user is logged in with a passcode and no live connection exists. Each ReceiveMessage is
 * parsed into a SignalRMessageType and offered to the handlers in order until one claims it.
 * Messenger subscriptions drive the lifecycle: finishing the passcode flow connects, and a country
 * change pushes a CountrySwitched message through the handlers, then disconnects and reconnects so
 * the new country's URL is used.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using MelriFen.Api;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Utils;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;

namespace MelriFen.Core.Services.Internal.WebSockets;

public class WebSocketClient : IWebSocketClient
{
    private readonly IApiHeaders _apiHeaders;
    private readonly ICollection<ISignalRMessageHandler> _handlers;
    private readonly ICountryManager _countryManager;
    private readonly INetworkService _networkService;
    private readonly ICommonService _commonService;
    private HubConnection _hubConnection;

    public WebSocketClient(ICommonService commonService, IApiHeaders apiHeaders,
        ICollection<ISignalRMessageHandler> handlers, ICountryManager countryManager, INetworkService networkService)
    {
        _apiHeaders = apiHeaders;
        _handlers = handlers;
        _countryManager = countryManager;
        _networkService = networkService;
        _commonService = commonService;
        // Strong references keep both subscriptions alive as long as the messenger holds them;
        // callbacks run on thread-pool threads, not the UI thread.
        _commonService.Messenger.SubscribeOnThreadPoolThread<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted,
            MvvmCross.Plugin.Messenger.MvxReference.Strong);

        _commonService.Messenger.SubscribeOnThreadPoolThread<CountryChangedMessage>(OnCountryChanged,
            MvvmCross.Plugin.Messenger.MvxReference.Strong);
    }

    public async Task Connect()
    {
        // Both early returns leave any existing connection untouched and log nothing; a later
        // passcode or country message calls Connect again.
        if (!_networkService.IsNetworkAvailable)
        {
            return;
        }

        if (_commonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode)
        {
            return;
        }

        // A connection that is connecting, connected or reconnecting is left as is; a disconnected
        // one gets a fresh connection built over the old reference.
        if (_hubConnection?.State == HubConnectionState.Connecting || _hubConnection?.State == HubConnectionState.Connected
            || _hubConnection?.State == HubConnectionState.Reconnecting)
        {
            return;
        }

        try
        {
            string url = _countryManager.CurrentCountryConfig.WebSocketUrl;

            // This callback builds headers for the request made on each connection attempt,
            // reconnects included, so the hash and timestamp come from that moment.
            _hubConnection = new HubConnectionBuilder()
                .WithUrl(url, options =>
                {
                    options.WebSocketConfiguration = webSocketOptions =>
                    {
                        var requestHeaders = new Dictionary<string, string>();

                        // API headers are copied first; the Authorization entry below overwrites
                        // any same-named key because the dictionary indexer replaces existing
                        // values.
                        var headers = _apiHeaders?.GetHeaders();
                        if (headers != null)
                        {
                            foreach (var header in headers)
                            {
                                requestHeaders[header.Key] = header.Value;
                            }
                        }

                        AuthenticationHeaderValue authenticationHeader = _apiHeaders?.GetAuthenticationHeader();
                        if (authenticationHeader != null)
                        {
                            requestHeaders["Authorization"] = authenticationHeader.Scheme + " " + authenticationHeader.Parameter;
                        }

                        // The same Unix-seconds value goes into the hashed string and into
                        // AddRemainingHeaders, so hash and timestamp header agree.
                        long unixSeconds = new DateTimeOffset(SystemDateTime.UtcNow).ToUnixTimeSeconds();

                        var hash = HashStringHelper.GenerateHashString(string.Format(_apiHeaders.GetFormat(), _apiHeaders.GetId(), url, _apiHeaders.GetString() + "6", unixSeconds));

                        _apiHeaders.AddRemainingHeaders(requestHeaders, unixSeconds, hash);

                        foreach (var requestHeader in requestHeaders)
                        {
                            webSocketOptions.SetRequestHeader(requestHeader.Key, requestHeader.Value);
                        }
                    };

                    // SignalR allows skipping negotiation only when WebSockets is the sole
                    // transport, which the next line sets.
                    options.SkipNegotiation = true;
                    options.Transports = Microsoft.AspNetCore.Http.Connections.HttpTransportType.WebSockets;
                })
                .WithAutomaticReconnect()
                .Build();

            // Registered before StartAsync, so the handler is in place from the first message the
            // hub sends.
            _hubConnection.On<string, string>("ReceiveMessage", (messageType, message) => { HandleMessage(messageType, message); });

            await _hubConnection.StartAsync();
        }
        catch (Exception e)
        {
            // Failures are logged and swallowed; the built connection stays assigned in the
            // disconnected state, so the next Connect passes the state check and rebuilds it.
            Logger.Error("SignalR connect error: " + e.Message);
        }
    }

    public async Task Disconnect()
    {
        // Nothing happens when no connection was built or it is already disconnected; StopAsync
        // errors are logged, not thrown.
        if (_hubConnection != null && _hubConnection.State != HubConnectionState.Disconnected)
        {
            try
            {
                await _hubConnection.StopAsync();
            }
            catch (Exception e)
            {
                Logger.Error("SignalR disconnect error: " + e.Message);
            }
        }
    }

    private void HandleMessage(string messageType, string message)
    {
        // Parsing ignores case, so "radarinit" and "RadarInit" map to the same type; unknown names
        // are only logged.
        if (System.Enum.TryParse<SignalRMessageType>(messageType, true, out var type))
        {
            foreach (var handler in _handlers)
            {
                try
                {
                    // The first handler returning true ends dispatch; a handler that throws is
                    // logged and the loop moves on to the next one.
                    if (handler.Handle(type, message))
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error($"Error in SignalR handler {type} {e.Message}");
                }
            }
        }
        else
        {
            Logger.Info("Unknown SignalR message type " + messageType);
        }
    }


    /// <summary>
    /// async void fits the messenger's void callback; Connect catches its own errors, so none
    /// escape here.
    /// </summary>
    private async void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage message)
    {
        await Connect();
    }

    private async void OnCountryChanged(CountryChangedMessage message)
    {
        // The change is routed through HandleMessage as a CountrySwitched message carrying the
        // parameter's string form; the radar handler raises RadarInit and returns false, so
        // handlers after it see the message too.
        HandleMessage(SignalRMessageType.CountrySwitched.ToString(), message.Parameter.ToString());

        // Disconnecting first is needed because Connect returns early while a connection is live,
        // which would keep the old country's endpoint in use.
        await Disconnect();

        await Connect();
    }
}
