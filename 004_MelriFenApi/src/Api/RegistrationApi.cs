/*
 * Sends phone-based registration requests to a back end and reports each outcome as an
 * ApiResponse. StartRegistration, ConfirmRegistration, ResendCode and FinishRegistration share one
 * pattern: they take a client from the factory, post a DTO with the phone passed through
 * CleanNonDigits, and copy the HTTP status into the response. On a non-success status they also
 * parse an error message and key from the reply. On any exception they reset the status, attach
 * the exception and log it. SetEmail and SetName hand their DTOs to the base class's
 * PostDataBaseApi instead.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Helpers;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

#pragma warning disable IDE0060
#pragma warning disable CA1062

namespace MelriFen.Api.Api
{
    public class RegistrationApi : BaseApi, IRegistrationApi
    {
        /// <summary>
        /// These are relative paths, so the final address depends on the client that
        /// GetHttpClientForAuth returns.
        /// </summary>
        private const string StartRegistrationRequestUrl = "api/Registration/StartRegistration";
        private const string ConfirmRegistrationRequestUrl = "api/Registration/Confirm";
        private const string ResendConfirmationCodeRequestUrl = "api/Registration/ResendConfirmationCode";
        private const string FinishRegistrationRequestUrl = "api/Registration/FinishRegistration";

        /// <summary>
        /// Both dependencies also go to the base constructor, but the four hand-written methods use
        /// these copies directly.
        /// </summary>
        private readonly IApiErrorHandler _ApiErrorHandler;
        private readonly IHttpClientFactory _HttpClientFactory;
        public RegistrationApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
            _ApiErrorHandler = apiErrorHandler;
            _HttpClientFactory = httpClientFactory;
        }

        public async Task<ApiResponse> StartRegistration(string phone)
        {
            var response = new ApiResponse();

            // The client is disposed when each call ends, including after the return inside the
            // block, so no client is shared between calls.
            using (HttpClient httpClient = _HttpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    var startRegistrationParamDto = new StartRegistrationPhoneParameterDto
                    {
                        Phone = phone.CleanNonDigits()
                    };

                    HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(StartRegistrationRequestUrl, startRegistrationParamDto);
                    // The status is recorded before the success check, so a failed reply still
                    // carries its real code for the caller.
                    response.SetStatusCode(httpResponseMessage.StatusCode);

                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        // Both values come from the same failed reply. The message holds the
                        // server's text and the key lets callers pick their own wording.
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponseMessage);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponseMessage);
                    }
                }
                catch (Exception exception)
                {
                    // default(HttpStatusCode) is 0, which no server reply uses, so a caller can
                    // tell a thrown exception (status 0, Exception set) from an HTTP error (for
                    // example 400 with Message set).
                    response.SetStatusCode(default(HttpStatusCode));
                    response.Exception = exception;
                    // The raw phone, not the cleaned one, goes to the log formatter.
                    _ApiErrorHandler.LogError(exception, $"StartRegistration {HttpClientN.LogErrorInFormat(phone)}");
                }

                return response;
            }
        }
        public async Task<ApiResponse> ConfirmRegistration(string phone, string confirmationCode)
        {
            var response = new ApiResponse();

            using (HttpClient httpClient = _HttpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    // The confirmation code is sent exactly as given, and only the phone is
                    // normalised.
                    var confirmRegistrationParametersDto = new ConfirmRegistrationParametersDto
                    {
                        Phone = phone.CleanNonDigits(),
                        ConfirmationCode = confirmationCode,
                    };
                    HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(ConfirmRegistrationRequestUrl, confirmRegistrationParametersDto);
                    response.SetStatusCode(httpResponseMessage.StatusCode);

                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponseMessage);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponseMessage);
                    }
                }
                catch (Exception exception)
                {
                    // As in StartRegistration, 0 plus a set Exception marks a failure before or
                    // during the request rather than a server rejection.
                    response.SetStatusCode(default(HttpStatusCode));
                    response.Exception = exception;
                    _ApiErrorHandler.LogError(exception, $"ConfirmRegistration {HttpClientN.LogErrorInFormat(phone)}");
                }

                return response;
            }
        }
        public async Task<ApiResponse> ResendCode(string phone)
        {
            var response = new ApiResponse();

            using (HttpClient httpClient = _HttpClientFactory.GetHttpClientForAuth())
            {
                try
                {
                    // This DTO carries the phone twice: Username gets the caller's string
                    // untouched and Phone gets the digits-only form.
                    var resendCodeDto = new ResendConfirmationDto()
                    {
                        Username = phone,   // Do Not Change
                        Phone = phone.CleanNonDigits(),
                    };

                    HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(ResendConfirmationCodeRequestUrl, resendCodeDto);
                    response.SetStatusCode(httpResponseMessage.StatusCode);

                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        response.Message = await ParseErrorMessageFromBackEnd(httpResponseMessage);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponseMessage);
                    }
                }
                catch (Exception exception)
                {
                    response.SetStatusCode(default(HttpStatusCode));
                    response.Exception = exception;
                    // Each catch prefixes its log entry with the method name so entries can be
                    // told apart.
                    _ApiErrorHandler.LogError(exception, $"ResendCode {HttpClientN.LogErrorInFormat(phone)}");
                }

                return response;
            }
        }
		public async Task<ApiResponse> FinishRegistration(string phone, string email, string firstName, string lastName)
		{
			var response = new ApiResponse();

			using (HttpClient httpClient = _HttpClientFactory.GetHttpClientForAuth())
			{
				try
				{
					// The constructor takes four positional strings in the order email, phone,
					// first name, last name, so swapping arguments would still compile but would
					// send fields under the wrong names.
					var registerDto = new FinishRegistrationDto(email, phone.CleanNonDigits(), firstName, lastName);

					HttpResponseMessage httpResponseMessage = await httpClient.PostAsJsonAsync(FinishRegistrationRequestUrl, registerDto);
                    response.SetStatusCode(httpResponseMessage.StatusCode);

					if (!httpResponseMessage.IsSuccessStatusCode)
					{
						response.Message = await ParseErrorMessageFromBackEnd(httpResponseMessage);
                        response.MessageKey = await ParseErrorMessageKeyFromBackEnd(httpResponseMessage);
					}
				}
				catch (Exception exception)
				{
                    response.SetStatusCode(default(HttpStatusCode));
                    response.Exception = exception;
					// Unlike the other methods, this logs every input value, not just the phone.
					_ApiErrorHandler.LogError(exception, $"FinishRegistration {HttpClientN.LogErrorInFormat(email, phone, firstName, lastName)}");
				}

				return response;
			}
		}

        /// <summary>
        /// The phone goes into the DTO as given, without CleanNonDigits. Status and error handling
        /// are whatever PostDataBaseApi provides.
        /// </summary>
        public Task<ApiResponse> SetEmail(string phone, string email)
        {
            return PostDataBaseApi("api/Registration/SetEmail", new SetEmailParameterDto { Phone = phone, Email = email });
        }

        public Task<ApiResponse> SetName(string phone, string firstName, string lastName)
        {
            // This follows the same delegation as SetEmail, with the uncleaned phone plus both
            // name parts in one DTO.
            return PostDataBaseApi("api/Registration/SetName", new SetNameParameterDto { Phone = phone, FirstName = firstName, LastName = lastName });
        }
    }
}
