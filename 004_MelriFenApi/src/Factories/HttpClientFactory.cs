/*
 * Builds HttpClient instances whose custom handler adds API headers, checks the server certificate
 * against a list of public keys, consults a shared response cache, and applies a timeout. App
 * clients pick up an HttpCacheAttribute found on a method in the calling stack, while auth clients
 * get none. Each request signs its URI with a hashed string and epoch, returns a cached response
 * or revalidates it by ETag when the attribute allows, and otherwise calls the server and stores
 * the result. Unexpected status codes are logged but still returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using Realms;

namespace MelriFen.Api.Factories
{
    public class HttpClientFactory : IHttpClientFactory
    {
        private const int TimeOutSeconds = 20;
        private const int DelaySeconds = 20;

        /// <summary>
        /// Accepted certificate public keys, read once in the constructor and handed to every
        /// handler this factory creates.
        /// </summary>
        private readonly List<string> _keys;
        private readonly IApiHeaders _apiHeaders;
        private readonly IApiErrorHandler _apiErrorHandler;
        private readonly Func<string> _authUrlFactory;
        private readonly Func<string> _appUrlFactory;
        /// <summary>
        /// A single cache manager per factory, so every client built here reads and writes the same
        /// cache.
        /// </summary>
        private readonly HttpCacheManager _httpCacheManager;

        public HttpClientFactory(IApiHeaders apiHeaders, IApiErrorHandler apiErrorHandler, Func<string> authUrlFactory, Func<string> appUrlFactory, Func<int?> cacheVersionFactory)
        {
            _apiHeaders = apiHeaders;
            _apiErrorHandler = apiErrorHandler;
            _authUrlFactory = authUrlFactory;
            _appUrlFactory = appUrlFactory;
            _keys = _apiHeaders.GetCertificatePublicKeys();
            _httpCacheManager = new HttpCacheManager(cacheVersionFactory);
        }

        /// <summary>
        /// Each call creates a new client and handler; the cache setting comes from the methods
        /// above this one on the call stack, so it depends on where the call is made from.
        /// </summary>
        public HttpClient GetHttpClientForApp(bool useEncoding = false)
        {
            var cacheSetting = GetInvokingCacheSetting();
            return GetClient(cacheSetting, _appUrlFactory(), useEncoding);
        }

        /// <summary>
        /// Auth clients pass no cache attribute, so their requests are handled without a cache
        /// setting.
        /// </summary>
        public HttpClient GetHttpClientForAuth()
        {
            return GetClient(null, _authUrlFactory());
        }
#region MyRegion

        private HttpClient GetClient(HttpCacheAttribute cache, string url = null, bool enableGZip = false)
        {
            // The handler gets the same TimeOutSeconds as the client's own Timeout, so both limits
            // are 20 seconds.
            return new HttpClient(new HttpClientCustomHandler(_apiHeaders, _apiErrorHandler, _httpCacheManager, cache, _keys, TimeOutSeconds, enableGZip))
            {
                BaseAddress = new Uri(url),
                Timeout = TimeSpan.FromSeconds(TimeOutSeconds)
            };
        }

        /// <summary>
        /// Gets Cache attribute used to fetch data by client.
        /// </summary>
        private HttpCacheAttribute GetInvokingCacheSetting()
        {
            HttpCacheAttribute settings = null;
            // Frames at indices 3 through 9 are inspected; with a 5-frame stack only indices 3 and
            // 4 are checked. The inner break stops at the first matching attribute on a method,
            // but later frames are still scanned, so a match on a deeper frame replaces an earlier
            // one.
            var frames = new StackTrace().GetFrames();
            var nameParts = string.Empty;
            const int position = 3;
            const int stackSize = 10;

            for (var index = position; index < stackSize; index++)
            {
                if (frames.Length <= index) continue;

                var mb = frames[index].GetMethod();
                nameParts += mb.Name + "-> ";
                var attributes = mb.GetCustomAttributes(false);
                if (attributes == null || attributes.Length <= 0) continue;

                foreach (var attribute in attributes)
                {
                    if (attribute is HttpCacheAttribute)
                    {
                        settings = attribute as HttpCacheAttribute;
                        _apiErrorHandler.Trace("Api call from: " + mb.Name);
                        break;
                    }
                }
            }

            return settings;
        }
#endregion
        private class HttpClientCustomHandler : HttpClientHandler
        {
            private readonly IApiHeaders _apiHeaders;
            private readonly IApiErrorHandler _apiErrorHandler;
            private readonly HttpCacheManager _httpCacheManager;
            private readonly HttpCacheAttribute _cacheAttribute;
            private readonly bool _enableGZip;
            private readonly List<string> _keys;
            private readonly TimeSpan _timeout;

            public HttpClientCustomHandler(IApiHeaders apiHeaders, IApiErrorHandler apiErrorHandler, HttpCacheManager httpCacheManager, HttpCacheAttribute cacheAttribute, List<string> keys, int timeoutSeconds, bool enableGZip = false)
            {
                _apiHeaders = apiHeaders;
                _apiErrorHandler = apiErrorHandler;
                _httpCacheManager = httpCacheManager;
                _cacheAttribute = cacheAttribute;
                _enableGZip = enableGZip;
                _keys = keys;
                _timeout = TimeSpan.FromSeconds(timeoutSeconds);
                // Requests go directly, without a proxy, and gzip or deflate responses are
                // decompressed automatically.
                UseProxy = false;
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                // A server is accepted only when its certificate's public key string is in _keys;
                // the result does not depend on policyErrors, and a missing certificate yields a
                // null key.
                ServerCertificateCustomValidationCallback = (httpRequestMessage, cert, certChain, policyErrors) =>
                {
                    var publicKey = cert?.GetPublicKeyString();
                    return _keys.Contains(publicKey);
                };
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var time = DateTime.UtcNow;
                AddHeaders(request);

                if (request.Content != null)
                {
                    // The length sent is the character count of the body read as a string, so a
                    // body of {} sends "2".
                    var contentLength = await request.Content.ReadAsStringAsync();
                    request.Headers.TryAddWithoutValidation("x-api-length", contentLength.Length.ToString());
                }

                // A non-null result means a usable cached entry exists for this request and
                // attribute.
                var response = await _httpCacheManager.GetFromCache(request, _cacheAttribute);
                
                // Revalidation only happens when the cached response has an ETag and the attribute
                // opts in; If-None-Match lets the server answer 304 instead of resending the body.
                if (response != null && (response.Headers.ETag?.Tag != null) && _cacheAttribute.InvalidateWithETag)
                {
                    request.Headers.IfNoneMatch.Add(new EntityTagHeaderValue(response.Headers.ETag.Tag));
                    // Whichever finishes first, the delay or the send, decides the outcome: if the
                    // delay has completed, a TimeoutException is thrown rather than waiting
                    // longer.
                    var delay = Task.Delay(_timeout);
                    var webApiTask = base.SendAsync(request, cancellationToken);
                    //the first task that completes
                    await Task.WhenAny(delay, webApiTask);
                    if (delay.IsCompleted)
                        throw new TimeoutException("No response");

                    var serverResponse = await webApiTask;
                    _apiErrorHandler.Trace($"NewHttpHandler->Complte Task-StatusCode-> {serverResponse.StatusCode} Url->{request.RequestUri.AbsoluteUri} millisecond -> {(DateTime.UtcNow - time).TotalMilliseconds}");

                    // The cache is replaced on a 200 unless both responses carry a Last-Modified
                    // and the new one is not later. A 304 keeps the cached response.
                    if (serverResponse.StatusCode == HttpStatusCode.OK && !(serverResponse.Content.Headers.LastModified <= response.Content.Headers.LastModified))
                    {
                        await _httpCacheManager.AddToCache(request, serverResponse, _cacheAttribute);
                        response = serverResponse;
                    }
                }

                // Reached only with no cached response; the server response is stored whatever its
                // status, and AddToCache decides what to keep.
                if (response == null)
                {
                    var delay = Task.Delay(_timeout);
                    var webApiTask = base.SendAsync(request, cancellationToken);

                    //the first task that completes
                    await Task.WhenAny(delay, webApiTask);
                    if (delay.IsCompleted)
                        throw new TimeoutException("No response");

                    response = await webApiTask;
                    _apiErrorHandler.Trace($"NewHttpHandler->Complte Task2-StatusCode-> {response.StatusCode} Url->{request.RequestUri.AbsoluteUri} millisecond -> {(DateTime.UtcNow - time).TotalMilliseconds}");
                    await _httpCacheManager.AddToCache(request, response, _cacheAttribute);
                }
                else
                {
                    // This branch also runs after a successful ETag revalidation, even when the
                    // cached entry was just replaced.
                    _apiErrorHandler.Trace($"Http: Getting from cache -> {request.RequestUri.AbsoluteUri}->Version CHECK");
                }

                // Status filtering happens for both cached and fresh responses.
                response = Response(response);

                return response;
            }

            /// <summary>
            /// Headers must be added before the cache lookup and the send, because both see the
            /// same request object.
            /// </summary>
            private void AddHeaders(HttpRequestMessage request)
            {
                foreach (var header in _apiHeaders.GetHeaders()) request.Headers.Add(header.Key, header.Value);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                if (_enableGZip) request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                request.Headers.Authorization = _apiHeaders.GetAuthenticationHeader();
                // The epoch in Unix seconds is hashed together with the client id and the full
                // request URI, so the hash differs per URL and per second; the same epoch and hash
                // are then passed on to AddRemainingHeaders.
                var epoch = new DateTimeOffset(SystemDateTime.UtcNow).ToUnixTimeSeconds();
                var hasheString = HashStringHelper.GenerateHashString(string.Format(_apiHeaders.GetFormat(), _apiHeaders.GetId(), request.RequestUri.AbsoluteUri, _apiHeaders.GetString() + "secrets", epoch));

                _apiHeaders.AddRemainingHeaders(request.Headers, epoch, hasheString);
            }

            /// <summary>
            /// OK, NoContent, NotModified, BadRequest, Unauthorized and UpgradeRequired pass
            /// silently; any other status, such as 500, is logged with the request URI, and the
            /// response is returned unchanged in every case.
            /// </summary>
            private HttpResponseMessage Response(HttpResponseMessage httpResponseMessage)
            {
                switch (httpResponseMessage.StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.NoContent:
                    case HttpStatusCode.NotModified:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.UpgradeRequired:
                        break;
                    default:
                        _apiErrorHandler.LogError(new Exception($"Client Response {(int)httpResponseMessage.StatusCode}"), httpResponseMessage.RequestMessage.RequestUri.AbsoluteUri);
                        break;
                }
                return httpResponseMessage;
            }
        }
    }
}
