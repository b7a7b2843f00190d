/*
 * Gets a token string inside an ApiResponse, reports completion, and starts identity and face
 * check processes that return no result.
 */
using System.Threading.Tasks;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.DriverLicense
{
    public interface IDriverLicenseService
    {
        Task<ApiResponse<string>> GetValdalorToken();

        Task<ApiResponse> ValdalorCompleted();

        Task StartIdentityCheckProcess();

        Task StartFaceCheckProcess();
    }
}
