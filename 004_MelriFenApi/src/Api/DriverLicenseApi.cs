/*
 * Drives the user's Valdalor checks (license, face, identity card and identity) by posting with no
 * body to UserProfile paths through the inherited post helper. GetValdalorToken and the three
 * Start methods return a string payload. The license, pending and completion calls return only the
 * untyped ApiResponse. Nothing here enforces an order between starting, setting pending and
 * completing a check.
 */
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Api.Api
{
    public class DriverLicenseApi : BaseApi, IDriverLicenseApi
    {
        /// <summary>
        /// Only four paths are constants, and the identity, identity-pending and face-completion
        /// paths are written inline in their methods.
        /// </summary>
        private const string _CHECK_LICENCE = "api/UserProfile/StartNewValdalorCheck";
        private const string _SET_VALDALOR_CHECK_TO_PEDNING = "api/UserProfile/SetValdalorCheckToPending";
        private const string _START_FACE_CHECK = "api/UserProfile/StartNewValdalorFaceCheck";
        private const string _START_IDENTITY_CARD_CHECK = "api/UserProfile/StartNewValdalorIdentityCardCheck";

        public DriverLicenseApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) 
            : base(httpClientFactory, apiErrorHandler) { }

        public Task<ApiResponse> CheckLicence()
        {
            // Unlike the other start calls, the license check returns no string payload.
            return PostDataBaseApi(_CHECK_LICENCE, false);
        }

        /// <summary>
        /// This call posts to the SetValdalorCheckToPending path. The string it returns is whatever
        /// that endpoint sends back.
        /// </summary>
        public Task<ApiResponse<string>> GetValdalorToken()
        {
            return PostDataBaseApi<string>(_SET_VALDALOR_CHECK_TO_PEDNING, false);
        }

        public Task<ApiResponse<string>> StartFaceCheck()
        {
            return PostDataBaseApi<string>(_START_FACE_CHECK, false);
        }

        public Task<ApiResponse<string>> StartIdentityCardCheck()
        {
            return PostDataBaseApi<string>(_START_IDENTITY_CARD_CHECK, false);
        }

        public Task<ApiResponse<string>> StartIdentityCheck()
        {
            return PostDataBaseApi<string>("api/UserProfile/StartNewValdalorIdentityCheck", false);
        }

        public Task<ApiResponse> SetIdentityCheckToPending()
        {
            return PostDataBaseApi("api/UserProfile/SetValdalorIdentityCheckToPending", false);
        }

        public Task<ApiResponse> CompleteFaceCheck()
        {
            // Face completion has no matching pending call in this class, only StartFaceCheck.
            return PostDataBaseApi("api/UserProfile/CompleteValdalorFaceCheck", false);
        }
    }
}
