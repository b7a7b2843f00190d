/*
 * Sends the user-account and position requests of the client to a backend over HTTP and reports
 * each outcome as an ApiResponse instead of throwing. Most methods follow one pattern: get an auth
 * HttpClient from the factory, serialize a DTO with Newtonsoft.Json, post it to a relative route,
 * copy the HTTP status into the result, and on a non-success status parse an error message and
 * message key from the body. Any exception thrown inside the try block becomes status 0, with the
 * exception stored on the result and logged through the error handler. RegisterPosition and the
 * two navigation calls instead hand their DTO to the base class helper PostDataBaseApi.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class UserApi : BaseApi, IUserApi
    {
        /// <summary>
        /// Error value the server may return with a 207 from the phone-change route;
        /// ChangePhoneNumber treats it as success.
        /// </summary>
        private const string confirmationCodeSentPleaseConfirm = "ConfirmationCodeSentPleaseConfirm";
        /// <summary>
        /// Routes are relative, so they resolve against the base address the factory's client
        /// carries.
        /// </summary>
        private const string logoutApiAddress = "api/User/Logout";
        private const string resetPasswordApiAddress = "api/User/ResetPassword";
        private const string registerApiAdress = "api/User/Register";
        private const string confirmPhoneApiAddress = "api/User/Confirm";
        private const string resendConfirmationCodeForMobileOnlyApiAddress = "api/User/ResendConfirmationCode";
        private const string getUserAccountsApiAddress = "api/User/GetUserAccounts";
        private const string changeUserEmailApiAddress = "api/User/ChangeUserEmail";
        private const string registerPositionApiAddress = "api/UserPositionData/RegisterUserPositionData";
        private const string navigateOnFootApiAddress = "api/UserPositionData/NavigateOnFoot";
        private const string changeUserPhoneApiAddress = "api/User/ChangeUserPhone";
        private const string startCreatePersonalAccountApiAdress = "api/User/StartCreatePersonalAccount";
        private const string completeCreatePersonalAccountApiAdress = "api/User/CompleteCreatePersonalAccount";

        /// <summary>
        /// Kept here as well as passed to the base, so the hand-written methods below can log their
        /// own caught exceptions.
        /// </summary>
        private readonly IApiErrorHandler _apiErrorHandler;
        /// <summary>
        /// Used by every hand-written method to get a fresh client per call, which each method
        /// disposes when it returns.
        /// </summary>
        private readonly IHttpClientFactory _httpClientFactory;

        public UserApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
            _apiErrorHandler = apiErrorHandler;
            _httpClientFactory = httpClientFactory;
        }

        public async Task<ApiResponse> ConfirmPhone(string email, string code)
        {
            var result = new ApiResponse();
            // The client is created outside the try, so a failure in GetHttpClientForAuth reaches
            // the caller as an exception instead of a status-0 result.
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // The email is sent in the Username field of the confirmation DTO, together with
                // the code the user entered.
                var confirmPhoneDataJson = JsonConvert.SerializeObject(new UserConfirmPhoneDto { Username = email, ConfirmationCode = code });

                var response = await restClient.PostAsync(confirmPhoneApiAddress, new StringContent(confirmPhoneDataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    // Message and MessageKey are both read from the same failed response, so a
                    // caller can show the text or look up its own wording by key.
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(confirmPhoneApiAddress));
            }
            return result;
        }

        /// <summary>
        /// The four nullable consent flags are passed through as given, so null is sent when the
        /// user made no choice.
        /// </summary>
        public async Task<ApiResponse> Register(string email, string password, string name, string lastName, string phone, string deviceId
            , bool? acceptsAdvertisingPush, bool? acceptsAdvertisingEmail, bool? acceptsPartnerAdvertisingPush, bool? acceptsPartnerAdvertisingEmail)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // Arguments go to the DTO constructor by position, so their order must match that
                // constructor's parameters.
                var registerPostData = new RegisterRequestDto(email, password, name, lastName, phone, deviceId, acceptsAdvertisingPush,
                  acceptsAdvertisingEmail, acceptsPartnerAdvertisingPush, acceptsPartnerAdvertisingEmail);

                var dataJson = JsonConvert.SerializeObject(registerPostData);

                var response = await restClient.PostAsync(registerApiAdress, new StringContent(dataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(registerApiAdress));
            }

            return result;
        }

        public Task<ApiResponse> RegisterPosition(UserPositionDataDto data)
        {
            // Passes false to the base helper; the shared request, status and error handling all
            // happen there, not in this class.
            return PostDataBaseApi(registerPositionApiAddress, data, false);
        }

        public async Task<ApiResponse> ResendCode(UserResendCodeDto userResendCodeDto)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // The caller builds the whole DTO, so this method only serializes it and adds
                // nothing of its own.
                var dataJson = JsonConvert.SerializeObject(userResendCodeDto);

                var response = await restClient.PostAsync(resendConfirmationCodeForMobileOnlyApiAddress, new StringContent(dataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(resendConfirmationCodeForMobileOnlyApiAddress));
            }
            return result;
        }

        public async Task<ApiResponse> ResetPassword(string email)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // Despite the variable name, this builds a password-reset request that carries
                // only the email.
                var registerPostData = new ResetPasswordRequestDto(email);

                var dataJson = JsonConvert.SerializeObject(registerPostData);

                var response = await restClient.PostAsync(resetPasswordApiAddress, new StringContent(dataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(resetPasswordApiAddress));
            }
            return result;
        }

        /// <summary>
        /// Unlike the posting methods, this is a GET, and it fills Result only when the status is a
        /// success.
        /// </summary>
        public async Task<ApiResponse<AccountInfoDto[]>> GetAccountInfo()
        {
            var result = new ApiResponse<AccountInfoDto[]>();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                var response = await restClient.GetAsync(getUserAccountsApiAddress);
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                    // Returns early so Result stays unset on an HTTP error; callers should check
                    // the status before reading it.
                    return result;
                }

                var json = await response.Content.ReadAsStringAsync();
                // A body that fails to deserialize throws here and is caught below, so even a 2xx
                // reply can end with status 0 and the exception set.
                result.Result = JsonConvert.DeserializeObject<AccountInfoDto[]>(json);
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(getUserAccountsApiAddress));
            }
            return result;
        }

        public async Task<ApiResponse> ChangeEmail(string email)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // Sends only the new email; the body of a success reply is not read.
                var dataJson = JsonConvert.SerializeObject(new ChangeEmailDto { Email = email });

                var response = await restClient.PostAsync(changeUserEmailApiAddress, new StringContent(dataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(changeUserEmailApiAddress));
            }
            return result;
        }

        public async Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationOnFootRoute(NavigateOnFootRequestDto navigateOnFootRequestDto)
        {
            // The response body is deserialized by the base helper into a NavigateOnFootRouteDto
            // on Result.
            return await PostDataBaseApi<NavigateOnFootRouteDto, NavigateOnFootRequestDto>(navigateOnFootApiAddress, navigateOnFootRequestDto, false);
        }

        public async Task<ApiResponse> ChangePhoneNumber(ChangePhoneNumberDto changePhoneNumberDto)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // The DTO is serialized as given, with no fields added here.
                string json = JsonConvert.SerializeObject(changePhoneNumberDto);

                var response = await restClient.PostAsync(changeUserPhoneApiAddress, new StringContent(json, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
                else if ((int)response.StatusCode == 207)
                {
                    var data = await response.Content.ReadAsStringAsync();
                    Console.WriteLine(data);
                    var errorResponse = JsonConvert.DeserializeObject<ErrorResponseDto>(data);
                    // Only this exact error value turns the 207 into a 200, so callers can treat
                    // "code sent, please confirm" as a normal success. Any other 207 body leaves
                    // the status at 207.
                    if(errorResponse.Error == confirmationCodeSentPleaseConfirm)
                    {
                        result.SetStatusCode(HttpStatusCode.OK);
                    }
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(changeUserPhoneApiAddress));
            }
            return result;
        }

        public async Task<ApiResponse> Logout()
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // Logout posts with no body at all; which user is logged out is left to what the
                // auth client sends.
                var response = await restClient.PostAsync(logoutApiAddress, null);
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(logoutApiAddress));
            }
            return result;
        }

        /// <summary>
        /// First step of personal-account creation: only Email is set on the DTO, and Code is left
        /// unassigned.
        /// </summary>
        public async Task<ApiResponse> StartCreatePersonalAccount(string email)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                var dataJson = JsonConvert.SerializeObject(new CreatePersonalUserDto { Email = email });

                var response = await restClient.PostAsync(startCreatePersonalAccountApiAdress, new StringContent(dataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(startCreatePersonalAccountApiAdress));
            }
            return result;
        }

        public async Task<ApiResponse> CompleteCreatePersonalAccount(string email, string code)
        {
            var result = new ApiResponse();
            using var restClient = _httpClientFactory.GetHttpClientForAuth();
            try
            {
                // Second step: the same DTO type as in StartCreatePersonalAccount, now carrying
                // the code along with the email.
                var dataJson = JsonConvert.SerializeObject(new CreatePersonalUserDto { Email = email, Code = code });

                var response = await restClient.PostAsync(completeCreatePersonalAccountApiAdress, new StringContent(dataJson, Encoding.UTF8, applicationJson));
                result.SetStatusCode(response.StatusCode);
                if (!response.IsSuccessStatusCode)
                {
                    result.Message = await ParseErrorMessageFromBackEnd(response);
                    result.MessageKey = await ParseErrorMessageKeyFromBackEnd(response);
                }
            }
            catch (Exception e)
            {
                result.SetStatusCode(0); //set status custom code for connection error
                result.Exception = e;
                _apiErrorHandler.LogError(e, errorMessageFromCatchWhenPosting(completeCreatePersonalAccountApiAdress));
            }
            return result;
        }

        public Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationByCarRoute(NavigateOnFootRequestDto navigateOnFootRequestDto)
        {
            // Reuses the walking request and route DTO types for the car route, and its route
            // string is inline rather than a constant. No third argument is passed, so whatever
            // default the base helper declares is used.
            return PostDataBaseApi<NavigateOnFootRouteDto, NavigateOnFootRequestDto>("api/UserPositionData/NavigateByCar", navigateOnFootRequestDto);
        }
    }
}
