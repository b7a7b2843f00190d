using MelriFen.Api.Models;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    /// <summary>
    /// The GET helper and the POST helpers that read a typed result or send a JSON body. Like
    /// PostDataBaseApi, each returns an ApiResponse in every case and never rethrows.
    /// </summary>
    public abstract partial class BaseApi
    {
        protected const string applicationJson = Constants.HeaderJson;

        protected static string errorMessageFromCatchWhenPosting(string uri)
        {
            return Constants.PostDataApiException + uri;
        }

        /// <summary>
        /// Reads the success body as T; a body that does not parse as T ends as status 0 with the
        /// exception attached.
        /// </summary>
        protected virtual async Task<ApiResponse<T>> GetDataBaseApi<T>(string uri, bool useEncoding = false)
        {
            var result = new ApiResponse<T>();
            try
            {
                var httpClient = _httpClientFactory.GetHttpClientForApp(useEncoding);
                try
                {
                    var response = await httpClient.GetAsync(uri);
                    result.Headers = response.Headers;
                    result.SetStatusCode(response.StatusCode);

                    SystemDateTimeInitializeWithServerDate(response);

                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        result.Result = JsonConvert.DeserializeObject<T>(content);
                    }
                    else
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
                result.SetStatusCode(default(HttpStatusCode));
                result.Exception = e;
                _apiErrorHandler.LogError(e, Constants.GetDataApiException + uri);
            }
            return result;
        }

        /// <summary>
        /// Posts an empty JSON body and reads the success body as T.
        /// </summary>
        protected virtual Task<ApiResponse<T>> PostDataBaseApi<T>(string uri, bool useEncoding = false)
        {
            return SendDataBaseApi<T>(uri, string.Empty, useEncoding);
        }

        /// <summary>
        /// Posts data serialized as JSON; the reply carries no typed result.
        /// </summary>
        protected virtual async Task<ApiResponse> PostDataBaseApi<TBody>(string uri, TBody data, bool useEncoding = false)
        {
            return await SendDataBaseApi<object>(uri, JsonConvert.SerializeObject(data), useEncoding, readResult: false);
        }

        /// <summary>
        /// Posts data serialized as JSON and reads the success body as TResult.
        /// </summary>
        protected virtual Task<ApiResponse<TResult>> PostDataBaseApi<TResult, TBody>(string uri, TBody data, bool useEncoding = false)
        {
            return SendDataBaseApi<TResult>(uri, JsonConvert.SerializeObject(data), useEncoding);
        }

        private async Task<ApiResponse<T>> SendDataBaseApi<T>(string uri, string json, bool useEncoding, bool readResult = true)
        {
            var result = new ApiResponse<T>();
            try
            {
                var httpClient = _httpClientFactory.GetHttpClientForApp(useEncoding);
                try
                {
                    var response = await httpClient.PostAsync(uri, new StringContent(json, Encoding.UTF8, Constants.HeaderJson));
                    result.Headers = response.Headers;
                    result.SetStatusCode(response.StatusCode);

                    SystemDateTimeInitializeWithServerDate(response);

                    if (!response.IsSuccessStatusCode)
                    {
                        result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                        result.Message = await ParseErrorMessageFromBackEnd(response);
                    }
                    else if (readResult)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        result.Result = JsonConvert.DeserializeObject<T>(content);
                    }
                }
                finally
                {
                    httpClient?.Dispose();
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(default(HttpStatusCode));
                result.Exception = e;
                _apiErrorHandler.LogError(e, Constants.PostDataApiException + uri);
            }
            return result;
        }
    }
}
