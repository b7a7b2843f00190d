/*
 * Wraps the user-profile endpoints of a remote service behind IUserProfileApi. Nearly every method
 * passes a relative endpoint path, plus a DTO body for some posts, to the GetDataBaseApi or
 * PostDataBaseApi helpers inherited from BaseApi. Those helpers are built from the
 * HttpClientFactory and error handler given to the constructor. GetHtmlFromUrl is the exception:
 * it requests an absolute URL itself and builds the ApiResponse by hand. Apart from its constant
 * endpoint paths, the class holds no state of its own.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class UserProfileApi : BaseApi, IUserProfileApi
    {
        /// <summary>
        /// These are relative paths handed to the inherited helpers; the last two methods write
        /// their paths inline instead of using a constant here.
        /// </summary>
        private const string GetProfileDataEndpoint = "api/UserProfile/Get";
        private const string AcceptAgreementEndpoint = "api/UserProfile/AcceptAgreement";
        private const string GetAgreementsEndpoint = "api/UserProfile/GetUserAgreements";
        private const string GetPublicAgreementsEndpoint = "api/UserProfile/GetPublicUserAgreements";
        private const string UpdateProfileEndpoint = "api/UserProfile/UpdateProfile";
        private const string GetProfileBaseEndpoint = "api/UserProfile/GetBase";
        private const string GetProfileAddressEndpoint = "api/UserProfile/GetAddress";
        private const string UpdateAddressEndpoint = "api/UserProfile/UpdateAddress";
        private const string ResendEmailConfirmationEndpoint = "api/UserProfile/ResendEmailConfirmation";
        private const string RequestToBeDeletedEndpoint = "api/UserProfile/RequestToBeDeleted";
        private const string UpdateCommunicationLanguageEndpoint = "api/UserProfile/UpdateCommunicationLanguage";
        private const string GetBlockingReasonDescriptionEndpoint = "api/UserProfile/GetBlockingReasonDescription";

        /// <summary>
        /// Both dependencies go straight to BaseApi for the helper calls below; GetHtmlFromUrl uses
        /// neither of them.
        /// </summary>
        public UserProfileApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
        }

        public Task<ApiResponse> AcceptAgreement(AcceptAgreementDto acceptAgreementDto)
        {
            return this.PostDataBaseApi<AcceptAgreementDto>(AcceptAgreementEndpoint, acceptAgreementDto, false);
        }

        //for now HTML content is returned as string.
        public async Task<ApiResponse<string>> GetHtmlFromUrl(string url)
        {
            try
            {
                // A fresh HttpClient is created here rather than taken from the injected factory,
                // so none of the factory's configuration applies; the using declaration disposes
                // the client when the method returns.
                using var httpClient = new HttpClient();
                var response = await httpClient.GetAsync(url);

                // On a non-success status the body is never read, and the response carries only
                // the status code with Result left at its default; for example, a 404 yields
                // status 404 and a null Result.
                if (!response.IsSuccessStatusCode)
                {
                    var failedResponse = new ApiResponse<string>();
                    failedResponse.SetStatusCode(response.StatusCode);
                    return failedResponse;
                }

                // The body is read as plain text whatever its content type, so HTML reaches the
                // caller unparsed.
                var content = await response.Content.ReadAsStringAsync();

                var apiResponse = new ApiResponse<string>
                {
                    Result = content
                };
                apiResponse.SetStatusCode(response.StatusCode);
                return apiResponse;
            }
            catch (Exception ex)
            {
                var errorResponse = new ApiResponse<string>();
                // Any exception thrown while sending or reading, such as a network failure or an
                // unusable URL, ends up here. The status is set to numeric zero, which no real
                // HTTP reply uses, and the exception is kept on the response, so callers can tell
                // this case apart from a server answer.
                errorResponse.SetStatusCode(default(System.Net.HttpStatusCode));
                errorResponse.Exception = ex;
                return errorResponse;
            }
        }

        public async Task<ApiResponse<ProfileDataDto>> GetProfileData()
        {
            return await GetDataBaseApi<ProfileDataDto>(GetProfileDataEndpoint, false);
        }

        public async Task<ApiResponse<List<AgreementDto>>> GetAgreements()
        {
            return await GetDataBaseApi<List<AgreementDto>>(GetAgreementsEndpoint, false);
        }

        public async Task<ApiResponse<List<AgreementDto>>> GetPublicAgreements()
        {
            return await GetDataBaseApi<List<AgreementDto>>(GetPublicAgreementsEndpoint, false);
        }

        public async Task<ApiResponse> UpdateProfileData(UserProfileDto userProfileDto)
        {
            return await PostDataBaseApi(UpdateProfileEndpoint, userProfileDto, false);
        }

        public async Task<ApiResponse<BaseProfileDataDto>> GetBase()
        {
            return await GetDataBaseApi<BaseProfileDataDto>(GetProfileBaseEndpoint, false);
        }

        public async Task<ApiResponse<AddressProfileDataDto>> GetAddress()
        {
            return await GetDataBaseApi<AddressProfileDataDto>(GetProfileAddressEndpoint, false);
        }

        public async Task<ApiResponse> UpdateAddress(AddressProfileDataDto data)
        {
            return await PostDataBaseApi(UpdateAddressEndpoint, data, false);
        }

        public async Task<ApiResponse> ResendEmailConfirmation()
        {
            // This uses the helper overload without a body argument, so only the endpoint and flag
            // are passed.
            return await PostDataBaseApi(ResendEmailConfirmationEndpoint, false);
        }

        public async Task<ApiResponse> RequestToBeDeleted()
        {
            return await PostDataBaseApi(RequestToBeDeletedEndpoint, false);
        }

        public async Task<ApiResponse> UpdateCommunicationLanguage(UserCommunicationLanguageDto userCommunicationLanguageDto)
        {
            return await PostDataBaseApi<UserCommunicationLanguageDto>(UpdateCommunicationLanguageEndpoint, userCommunicationLanguageDto, false);
        }

        public async Task<ApiResponse<BlockingReasonDto>> GetBlockingReasonDescription()
        {
            return await GetDataBaseApi<BlockingReasonDto>(GetBlockingReasonDescriptionEndpoint, false);
        }

        public Task<ApiResponse<AvailableDlMethodsByCountryCodeDto>> GetAvailableDlMethodsByCountryCode(string driverLicenseNumber, string countryCode)
        {
            // Each value is escaped with Uri.EscapeDataString, and a null becomes an empty string
            // because EscapeDataString throws on null. For example, countryCode "L T" becomes
            // countryCode=L%20T, and a null license number gives driverLicenseNumber= with nothing
            // after it. Unlike the calls above, this one omits the trailing false argument.
            return GetDataBaseApi<AvailableDlMethodsByCountryCodeDto>($"api/UserProfile/GetAvailableDlMethodsByCountryCode?driverLicenseNumber={System.Uri.EscapeDataString(driverLicenseNumber ?? string.Empty)}&countryCode={System.Uri.EscapeDataString(countryCode ?? string.Empty)}");
        }

        public Task<ApiResponse> ConfirmActivationStoryOpened()
        {
            // This call also omits the trailing false argument and sends no body.
            return PostDataBaseApi("api/UserProfile/ConfirmActivationStoryOpened");
        }
    }
}
