/*
 * Declares the driver license operations, each returning an API response: token, completion, face
 * check and identity card check.
 */
using System.Threading.Tasks;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    public interface IDriverLicenseService
    {
        Task<ApiResponse<string>> GetValdalorToken();
        Task<ApiResponse> ValdalorCompleted();
        Task<ApiResponse<string>> StartFaceCheck();
        Task<ApiResponse<string>> StartIdentityCardCheck();
    }
}
