/*
 * Sends bodiless POST requests through a client from the injected factory and wraps the outcome in
 * an ApiResponse instead of throwing. PostDataBaseApi records the headers and status, passes the
 * response's date header to SystemDateTime so local time follows the server, and on a non-success
 * status fills the message key and message through the two error parsers. Any exception during the
 * call is logged through the error handler and returned inside the response with a default status
 * code.
 */
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Factories;

namespace MelriFen.Api.Api
{
    public abstract partial class BaseApi
    {
        private const int _DelayTime = 3;
        private const int MillisecondsDelay = 1000;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IApiErrorHandler _apiErrorHandler;

        public BaseApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
        {
            _apiErrorHandler = apiErrorHandler;
            _httpClientFactory = httpClientFactory;
        }


        /// <summary>
        /// The body is an empty JSON-typed string, so all request data must travel in the uri;
        /// useEncoding only chooses which client the factory returns.
        /// </summary>
        protected virtual async Task<ApiResponse> PostDataBaseApi(string uri, bool useEncoding = false)
        {
            var result = new ApiResponse();
            try
            {
                var httpClient = _httpClientFactory.GetHttpClientForApp(useEncoding);
                // The inner try/finally disposes the client even when the request throws, while
                // the exception still reaches the outer catch.
                try
                {
                    var response = await httpClient.PostAsync(uri, new StringContent(string.Empty, Encoding.UTF8, Constants.HeaderJson));
                    result.Headers = response.Headers;
                    result.SetStatusCode(response.StatusCode);

                    // The clock is synced before the status check, so error responses also adjust
                    // it.
                    SystemDateTimeInitializeWithServerDate(response);

                    if (!response.IsSuccessStatusCode)
                    {
                        result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                        result.Message = await ParseErrorMessageFromBackEnd(response);
                    }
                }
                finally
                {
                    httpClient?.Dispose();
                }
            }
            catch (Exception e)
            {
                // default(HttpStatusCode) is 0, a value no real response carries, which marks a
                // failure that produced no server reply.
                result.SetStatusCode(default(HttpStatusCode));
                result.Exception = e;
                _apiErrorHandler.LogError(e, Constants.PostDataApiException + uri);
            }
            return result;
        }

        /// <summary>
        /// Only the five listed statuses are parsed, and the first non-empty of Message,
        /// OtherMessage, ErrorDescription and Error wins; for example, an empty Message with
        /// OtherMessage "x" gives "x". A body that is not valid JSON makes DeserializeObject throw,
        /// which PostDataBaseApi's catch turns into a failed response.
        /// </summary>
        protected virtual async Task<string> ParseErrorMessageFromBackEnd(HttpResponseMessage response)
        {
            switch (response.StatusCode)
            {
                case HttpStatusCode.NoContent:
                case HttpStatusCode.NotModified:
                case HttpStatusCode.BadRequest:
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.UpgradeRequired:
                    string content = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<ErrorResponseDto>(content);
                    if (!string.IsNullOrEmpty(result?.Message))
                    {
                        return result.Message;
                    }
                    else if (!string.IsNullOrEmpty(result?.OtherMessage))
                    {
                        return result.OtherMessage;
                    }
                    else if (!string.IsNullOrEmpty(result?.ErrorDescription))
                    {
                        return result.ErrorDescription;
                    }
                    else if (!string.IsNullOrEmpty(result?.Error))
                    {
                        return result.Error;
                    }
                    return null;
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// For the same five statuses this returns only the Error field, without the fallbacks used
        /// for the message.
        /// </summary>
        protected virtual async Task<string> ParseErrorMessageKeyFromBackEnd(HttpResponseMessage response)
        {
            switch (response.StatusCode)
            {
                case HttpStatusCode.NoContent:
                case HttpStatusCode.NotModified:
                case HttpStatusCode.BadRequest:
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.UpgradeRequired:
                    string content = await response.Content.ReadAsStringAsync();
                    ErrorResponseDto result = JsonConvert.DeserializeObject<ErrorResponseDto>(content);
                    return result?.Error;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Finds the header by exact key match and uses its first value; a missing or empty header
        /// leaves the clock unchanged.
        /// </summary>
        private void SystemDateTimeInitializeWithServerDate(HttpResponseMessage response)
        {
            try
            {
                var dateHeaderValues = response.Headers.FirstOrDefault(v => v.Key == Constants.DateHeader).Value;
                var dateHeaderValue = dateHeaderValues?.FirstOrDefault();

                if (string.IsNullOrEmpty(dateHeaderValue))
                {
                    return;
                }

                // ParseExact throws on any mismatch with Constants.BackEndDateFormat, and the
                // empty catch swallows that so a bad date never fails the request.
                var dateTime = DateTime.ParseExact(dateHeaderValue, Constants.BackEndDateFormat, CultureInfo.InvariantCulture);
                SystemDateTime.SetDeltaFromDateTimeUtc(dateTime);
            }
            catch (Exception)
            {
            }
        }
    }
}
