using System.Threading.Tasks;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IDriverLicenseApi
    {
        /// <summary>
        /// Records what API is checking driver license state.
        /// </summary>
        Task<ApiResponse> CheckLicence();

        /// <summary>
        /// Returns Valdalor specific token - to start with.
        /// </summary>
        Task<ApiResponse<string>> GetValdalorToken();

        /// <summary>
        /// Creates Face check URL - to start with.
        /// </summary>
        Task<ApiResponse<string>> StartFaceCheck();

        /// <summary>
        /// Creates Id card check URL - to start with.
        /// </summary>
        Task<ApiResponse<string>> StartIdentityCardCheck();

        Task<ApiResponse<string>> StartIdentityCheck();

        Task<ApiResponse> SetIdentityCheckToPending();

        Task<ApiResponse> CompleteFaceCheck();
    }
}
