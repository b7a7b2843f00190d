/*
 * Opens and maintains a SignalR hub connection over WebSockets and routes each incoming "Refresh"
 * message to a chain of message handlers. The connection opens when the passcode flow completes.
 * When the country changes, the handlers are told about it first, and then the connection is
 * stopped and rebuilt. Each connection carries the API headers, an authorization header and a
 * time-based hash computed when the connection is built. Failures to start or stop the connection
 * are logged and not rethrown, so callers and messenger callbacks never see them.
 */
using System;
using System.Collections.Generic;
using MelriFen.Api;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.WebSockets;
using Microsoft.AspNetCore.SignalR.Client;
using MelriFen.Core.Utils;
using System.Threading.Tasks;
using MelriFen.Api.Dto.Enum;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace MelriFen.Core.Services.Internal.Websockets {
    
    public class WebSocketClient : IWebSocketClient{
        
        private readonly IApiHeaders _apiHeaders;
        private readonly ICollection<ISignalRMessageHandler> _handlers;
        private readonly ICountryManager _countryManager;
        
        private readonly ICommonService _commonService;
        private HubConnection _connection;
        
        public WebSocketClient(ICommonService commonService, IApiHeaders apiHeaders, ICollection<ISignalRMessageHandler> handlers, ICountryManager countryManager) {
            _apiHeaders = apiHeaders;
            _handlers = handlers;
            _countryManager = countryManager;
            _commonService = commonService;
            // Both callbacks run on thread-pool threads, so Connect and Disconnect can run outside
            // the UI thread.
            _commonService.Messenger.SubscribeOnThreadPoolThread<PasscodeFlowCompletedMessage>(OnPasscodeFlowComplete, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnThreadPoolThread<CountryChangedMessage>(OnCountryChanged, MvxReference.Strong);
        }

        /// <summary>
        /// A null connection has a null State, which differs from every listed state, so the first
        /// call builds a connection.
        /// </summary>
        public async Task Connect() {
            // Connects only with internet access and a passcode login, and skips the call while a
            // connection is open, opening or reconnecting, so repeated triggers don't stack connections.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet
                && _commonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode
                && _connection?.State != HubConnectionState.Connected 
                && _connection?.State != HubConnectionState.Connecting
                && _connection?.State != HubConnectionState.Reconnecting) {
                try {
                    var url = _countryManager.CurrentCountryConfig.WebSocketUrl;
                    // Each call builds a new HubConnection and overwrites the field, so the next
                    // state checks and Disconnect act on this newest connection.
                    _connection = new HubConnectionBuilder()
                        .WithUrl(url, options => {
                            // Headers are assembled inside the options callback, so values such as
                            // the authorization header are read when the connection is configured.
                            var headers = _apiHeaders?.GetHeaders();
                            if (headers != null) {
                                foreach (var header in headers) {
                                    options.Headers[header.Key] = header.Value;
                                }
                            }

                            var authHeader = _apiHeaders?.GetAuthenticationHeader();
                            if (authHeader != null) {
                                options.Headers["Authorization"] = authHeader.Scheme + " " + authHeader.Parameter;
                            }

                            // The timestamp is whole Unix seconds, and the same value goes both
                            // into the hash and to AddRemainingHeaders, so the two stay
                            // consistent.
                            var now = new DateTimeOffset(SystemDateTime.UtcNow).ToUnixTimeSeconds();
                            // The hash input fills the format from GetFormat with the id, the hub
                            // URL, GetString plus "auth/hub", and the timestamp.
                            var hash = HashStringHelper.GenerateHashString(string.Format(_apiHeaders.GetFormat(),
                                _apiHeaders.GetId(), url, _apiHeaders.GetString() + "auth/hub", now));

                            // append the time headers to api headers
                            _apiHeaders.AddRemainingHeaders(options.Headers, now, hash);
                            
                            // SignalR allows skipping negotiation only when the transport is
                            // WebSockets alone, so these two settings must change together.
                            options.SkipNegotiation = true;
                            options.Transports = Microsoft.AspNetCore.Http.Connections.HttpTransportType.WebSockets;
                        })
                        .WithAutomaticReconnect()
                        .Build();

                    // The handler is registered before StartAsync so that messages arriving right
                    // after the connection opens are not lost.
                    _connection.On<string, string>("Refresh", OnRefreshReceived);

                    await _connection.StartAsync().ConfigureAwait(false);
                }
                catch (Exception e1) {
                    MelriFen.Core.Utils.Logger.Error("websocket start connection: " + e1.Message);
                }
            }
        }

        public async Task Disconnect() {
            
            // Only a connection that exists and is not already disconnected is stopped, so calling
            // this twice or before any Connect does nothing.
            if (_connection != null && _connection?.State != HubConnectionState.Disconnected) {
                try {
                    await _connection.StopAsync().ConfigureAwait(false);
                }
                catch (Exception e1) {
                    MelriFen.Core.Utils.Logger.Error("websocket stop connection: " + e1.Message);
                }
            }
        }

        private void OnRefreshReceived(string type, string message) {

            // Parsing ignores case, so "radarinit" maps to RadarInit; unknown type names are only
            // logged at info level.
            var paresParsed = Enum.TryParse<SignalRMessageType>(type,true, out var messageType);
            if (paresParsed) {
                // Handlers are tried in collection order, and the first one that returns true ends
                // the chain. A handler that throws is logged and the next handler is tried.
                foreach (var handler in _handlers) {
                    try {
                        var handled = handler.Handle(messageType, message);
                        if (handled) {
                            return;
                        }
                    } catch(Exception e1) {
                        Logger.Error($"type {messageType}: {e1.Message}");
                    }
                }
            } else {
                Logger.Info("can't parse to enum " + type);
            }
        }

        private async void OnPasscodeFlowComplete(PasscodeFlowCompletedMessage msg) {
             await Connect();
        }

        /// <summary>
        /// The new country is broadcast to the handlers before reconnecting, and the reconnect
        /// reads CurrentCountryConfig again to get the WebSocket URL.
        /// </summary>
        private async void OnCountryChanged(CountryChangedMessage msg) {
            OnRefreshReceived(SignalRMessageType.CountryChanged.ToString(), msg.Parameter.ToString());
            await Disconnect();
            await Connect();
        }
    }
}
