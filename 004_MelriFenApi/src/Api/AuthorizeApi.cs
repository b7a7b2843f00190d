/*
 * Wraps the authentication and passcode endpoints in calls that return ApiResponse objects instead
 * of raw HTTP replies. Each public method gets a new client from GetHttpClientForAuth inside a
 * using block, sends one request, and passes the status to SetStatusCode. On a non-success status
 * it fills Message and MessageKey from the body using the base-class parsers. Exceptions raised
 * inside the try are logged through the error handler, reported as status 0 and stored on the
 * response. Both public GetToken overloads build an AuthTokenDto and pass it to the private
 * GetToken, which sends the login request.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Helpers;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
namespace MelriFen.Api.Api
{
    /// <summary>
    /// Api class for Authorize page api.
    /// </summary>
    public class AuthorizeApi : BaseApi, IAuthorizeApi
    {
        #region Injections

        /// <summary>
        /// Kept here as well as handed to the base class, because every method below builds its own
        /// client from this factory.
        /// </summary>
        private readonly IHttpClientFactory _httpClientFactory;
        /// <summary>
        /// Receives every exception caught below, tagged with the calling method's name.
        /// </summary>
        private readonly IApiErrorHandler _apiErrorHandler;
        #endregion
        public AuthorizeApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
            _apiErrorHandler = apiErrorHandler;
            _httpClientFactory = httpClientFactory;
        }

        #region Constants

        /// <summary>
        /// Relative paths that resolve against the base address of the client the factory returns.
        /// </summary>
        private const string LoginUrl = "api/User/Login";
        private const string RegisterDeviceUrl = "api/User/RegisterDevice";
        private const string AddPassCodeUrl = "api/User/AddPassCode";
        /// <summary>
        /// A leading slash makes a relative URI resolve from the host root, so any path segment in
        /// the client's base address is left out for these two, unlike the other paths.
        /// </summary>
        private const string RequestResetPassCodeUrl = "/api/User/RequestPassCodeReset";
        private const string ResetPassCodeUrl = "/api/User/ResetPassCode";
        /// <summary>
        /// string.Format puts the token into the query string exactly as passed.
        /// </summary>
        private const string GetPassCodeStatusUrl = "api/User/GetPassCodeStatus?token={0}";
        private const string GetPassCodeTokenUrl = "api/User/GetPassCodeToken";
        #endregion



        /// <inheritdoc />
        public async Task<ApiResponse> AddPasscode(string passcode)
        {
            // Returned through the non-generic ApiResponse type, and nothing here sets its Result,
            // so callers only see the status, headers and error fields.
            var response = new ApiResponse<UserDto>();
            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    var httpResponse = await httpClient.PostAsJsonAsync(AddPassCodeUrl, new AddPasscodeDto
                    {
                        Passcode = passcode
                    });
                    // The reply headers are copied whatever the status, so callers can read them
                    // after both success and failure.
                    response.Headers = httpResponse.Headers;
                    response.SetStatusCode(httpResponse.StatusCode);
                    // Success is read after SetStatusCode and depends on it, so these two steps
                    // must stay in this order.
                    if (!response.Success)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                    }
                    httpResponse = null;
                }
                catch (Exception e)
                {
                    _apiErrorHandler.LogError(e, nameof(AddPasscode));
                    // Status 0 marks a failure with no usable HTTP reply, which callers can tell
                    // apart from real server status codes.
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }
            return response;
        }

        /// <inheritdoc />
        public async Task<ApiResponse<UserDto>> GetToken(string phoneNumber, bool cleanNonDigits = true)
        {
            // With cleanNonDigits true the number goes through CleanNonDigits before the request
            // is built. Passing false sends it exactly as given.
            var response = await GetToken(AuthTokenDto.FromPhoneNumber(cleanNonDigits ? phoneNumber.CleanNonDigits() : phoneNumber));
            return response;
        }

        /// <inheritdoc />
        public async Task<ApiResponse<UserDto>> GetToken(string refreshToken, string username)
        {
            // The username goes into PhoneNumber, so the private GetToken also sends it in the
            // phone-number header.
            var response = await GetToken(new AuthTokenDto(refreshToken)
            {
                PhoneNumber = username
            });
            return response;
        }
        /// <inheritdoc />
        public async Task<ApiResponse> RegisterForPushNotifications(string pushNotificationsToken)
        {
            var response = new ApiResponse();
            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    // TryAddWithoutValidation adds the token without checking its header format,
                    // and its result is ignored, so the request is sent even if the header is not
                    // added.
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation(HeaderNameConstants.BearerPushNotification, pushNotificationsToken);
                    // The POST has no body. The push token reaches the server only through the
                    // header set above.
                    var httpResponse = await httpClient.PostAsync(RegisterDeviceUrl, null);
                    response.SetStatusCode(httpResponse.StatusCode);
                    if (!response.Success)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                    }
                    httpResponse = null;
                }
                catch (Exception e)
                {
                    _apiErrorHandler.LogError(e, nameof(RegisterForPushNotifications));
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }
            return response;
        }

        /// <inheritdoc />
        public async Task<ApiResponse> RequestResetPasscode()
        {
            // Like AddPasscode, only the status and error fields of this response are filled.
            var response = new ApiResponse<UserDto>();
            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    // The POST has no body, so the request carries only what the auth client sends
                    // by default.
                    var httpResponse = await httpClient.PostAsync(RequestResetPassCodeUrl, null);
                    response.SetStatusCode(httpResponse.StatusCode);
                    if (!response.Success)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                    }
                    httpResponse = null;
                }
                catch (Exception e)
                {
                    _apiErrorHandler.LogError(e, nameof(RequestResetPasscode));
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }
            return response;
        }

        /// <inheritdoc />
        public async Task<ApiResponse> ResetPasscode(ResetPasscodeRequestDto data)
        {
            var response = new ApiResponse<UserDto>();
            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    // The caller's DTO is serialized as the JSON body exactly as given.
                    var httpResponse = await httpClient.PostAsJsonAsync(ResetPassCodeUrl, data);
                    response.SetStatusCode(httpResponse.StatusCode);
                    if (!response.Success)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                    }
                    httpResponse = null;
                }
                catch (Exception e)
                {
                    _apiErrorHandler.LogError(e, nameof(ResetPasscode));
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }
            return response;
        }

        /// <inheritdoc />
        public async Task<ApiResponse<PasscodeResponseDto>> GetPasscodeStatus(string token)
        {
            var response = new ApiResponse<PasscodeResponseDto>();
            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    // A GET request, so the token travels only in the URL.
                    var httpResponse = await httpClient.GetAsync(string.Format(GetPassCodeStatusUrl, token));
                    response.SetStatusCode(httpResponse.StatusCode);
                    if (!response.Success)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                        // Returning early skips deserialization, so Result keeps its default value
                        // on failure. The using block still disposes the client.
                        return response;
                    }
                    // If the body is not valid JSON for PasscodeResponseDto, the exception goes to
                    // the catch below. The response then reports status 0 even though the server
                    // answered with success.
                    response.Result = JsonConvert.DeserializeObject<PasscodeResponseDto>(await httpResponse.Content.ReadAsStringAsync());
                    httpResponse = null;
                }
                catch (Exception e)
                {
                    _apiErrorHandler.LogError(e, nameof(GetPasscodeStatus));
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }
            return response;
        }

        /// <inheritdoc />
        public async Task<ApiResponse<PasscodeResponseDto>> GetPasscodeToken(string passcode)
        {
            var response = new ApiResponse<PasscodeResponseDto>();
            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    var httpResponse = await httpClient.PostAsJsonAsync(GetPassCodeTokenUrl, new PasscodeTokenRequestDto
                    {
                        Passcode = passcode
                    });
                    response.SetStatusCode(httpResponse.StatusCode);
                    // The headers are copied before the success check, so they are kept on error
                    // replies too.
                    response.Headers = httpResponse.Headers;
                    if (!response.Success)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                        return response;
                    }
                    // An empty body deserializes to null, so Result can be null even when Success
                    // is true.
                    response.Result = JsonConvert.DeserializeObject<PasscodeResponseDto>(await httpResponse.Content.ReadAsStringAsync());
                    httpResponse = null;
                }
                catch (Exception e)
                {
                    _apiErrorHandler.LogError(e, nameof(GetPasscodeToken));
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }
            return response;
        }

        #region Private Methods

        /// <summary>
        /// Shared by both public GetToken overloads. It sends the login request with the phone
        /// number both as a header and inside the JSON body, and on success parses the returned
        /// user.
        /// </summary>
        private async Task<ApiResponse<UserDto>> GetToken(AuthTokenDto rqToken)
        {
            var response = new ApiResponse<UserDto>();

            using (var httpClient = _httpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    #region ATTENTION: very important step; sets shorter timeout when performing authentication.
                    /*
                     * Shortening the timeout allows to fail earlier and retry facilitating UX.
                     * It's very likely that the previous attempt was started when having bad signal... if we wait 15-20 seconds the user doesn't know what/why is happening...
                     * It's very likely that the original reason to fail an authentication is bad phone signal... by shortening the timeout we're increasing the odds to be authenticated on the next attempt...
                     */
                    httpClient.Timeout = TimeSpan.FromSeconds(10);
                    #endregion
                    // The value is the phone number on the phone path and the username on the
                    // refresh-token path. TryAddWithoutValidation's result is ignored, so login
                    // goes ahead even if the header is not added.
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation(HeaderNameConstants.PhoneNumber, rqToken.PhoneNumber);
                    // The whole AuthTokenDto is serialized as the login body.
                    var httpResponse = await httpClient.PostAsJsonAsync(LoginUrl, rqToken);
                    response.Headers = httpResponse.Headers;
                    response.SetStatusCode(httpResponse.StatusCode);
                    // The body is read only on success, because error bodies are handled by the
                    // base-class parsers in the else branch.
                    if (response.Success)
                    {
                        var jsonString = await httpResponse.Content.ReadAsStringAsync();
                        response.Result = JsonConvert.DeserializeObject<UserDto>(jsonString);
                    }
                    else
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponse);
                    }
                }
                catch (Exception e)
                {
                    // nameof(GetToken) gives the same label for failures from either public
                    // overload, so log entries do not show which path was used.
                    _apiErrorHandler.LogError(e, nameof(GetToken));
                    response.SetStatusCode(0);
                    response.Exception = e;
                }
            }

            return response;
        }

        #endregion
    }
}
