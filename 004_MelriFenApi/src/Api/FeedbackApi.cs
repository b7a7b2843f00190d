/*
 * Sends user feedback to the backend, fetches the list of feedback reasons, and uploads an image
 * file as multipart form data. Add and GetReasons go through the shared BaseApi helpers.
 * AttachImage builds its own HttpClient, taking only the base address from the factory's client
 * and the authentication, user, passcode and extra headers from the injected header source. Every
 * call returns an ApiResponse that carries the status code plus either a result or error details.
 */
using System.IO;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Net.Http.Headers;
using System.Net.Http;

namespace MelriFen.Api.Api
{
    public class FeedbackApi : BaseApi, IFeedbackApi
    {
        private const string apiStringFeedback = "/api/Feedback/Add";
        private const string apiStringGetReasons = "/api/Feedback/GetReasons";
        private const string apiStringUploadFile = "/api/Feedback/UploadImage";

        private readonly IApiHeaders _apiHeaders;
        /// <summary>
        /// Kept only so AttachImage can borrow the base address of the app client.
        /// </summary>
        private readonly IHttpClientFactory _httpClientFactory;
        /// <summary>
        /// Kept so AttachImage can log exceptions that it catches itself.
        /// </summary>
        private readonly IApiErrorHandler _apiErrorHandler;

        public FeedbackApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler, IApiHeaders apiHeaders) : base(httpClientFactory, apiErrorHandler)
        {
            _apiHeaders = apiHeaders;
            _httpClientFactory = httpClientFactory;
            _apiErrorHandler = apiErrorHandler;
        }

        public async Task<ApiResponse> Add(SubmitFeedbackDto feedback)
        {
            // The single feedback item is sent as a one-element list, so the request body is a
            // collection.
            var result = await PostDataBaseApi(apiStringFeedback, new System.Collections.Generic.List<SubmitFeedbackDto>() { feedback }, false);
            return result;
        }

        public async Task<ApiResponse<ReasonsDto>> GetReasons()
        {
            var result = await GetDataBaseApi<ReasonsDto>(apiStringGetReasons, false);
            return result;
        }

        public async Task<ApiResponse<string>> AttachImage(string location)
        {
            var apiResponse = new ApiResponse<string>();
            try
            {
                // FileShare.None stops any other handle from opening the file until the upload
                // ends. A missing or locked file throws here, and the catch below turns that into
                // status code 0.
                using (var fileStream = new FileStream(location, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (var content = new StreamContent(fileStream))
                    {
                        using (var multipartFormContent = new MultipartFormDataContent())
                        {
                            content.Headers.ContentDisposition = ContentDispositionHeaderValue.Parse("form-data");
                            // Only the name without its directory is sent, so "/tmp/shot.png"
                            // becomes "shot.png".
                            var file = Path.GetFileName(fileStream.Name);
                            content.Headers.ContentDisposition.Parameters.Add(new NameValueHeaderValue("File", file));
                            multipartFormContent.Add(content);

                            using (var httpClient = new HttpClient())
                            {
                                // Only the base address is copied; the upload path below is
                                // resolved against it.
                                httpClient.BaseAddress = _httpClientFactory.GetHttpClientForApp(false).BaseAddress;
                                httpClient.DefaultRequestHeaders.Authorization = _apiHeaders.GetAuthenticationHeader();
                                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("User", _apiHeaders.GetUser());
                                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Passcode", _apiHeaders.GetPasscodeTokenHeader());

                                foreach (var header in _apiHeaders.GetHeaders())
                                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);

                                // using upload image api - not api base - one exception
                                var response = await httpClient.PostAsync(apiStringUploadFile, multipartFormContent);
                                apiResponse.SetStatusCode(response.StatusCode); // handle response code
                                // The body is read whether or not the call succeeded, so Result
                                // also holds the backend's error text. It blocks on Result rather
                                // than awaiting.
                                apiResponse.Result = response.Content.ReadAsStringAsync().Result;
                                if (!response.IsSuccessStatusCode)
                                {
                                    // The readable error message is only set for non-success
                                    // codes.
                                    apiResponse.Message = await ParseErrorMessageFromBackEnd(response);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Status 0 marks that no HTTP response was received, for example on a file or
                // network error.
                apiResponse.SetStatusCode(0);
                apiResponse.Exception = e;
                _apiErrorHandler.LogError(e, Constants.PostDataApiException + apiStringUploadFile);
            }

            return apiResponse;
        }
    }
}
