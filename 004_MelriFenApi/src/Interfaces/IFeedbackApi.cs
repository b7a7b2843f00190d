/*
 * Submits feedback, reads feedback reasons, and attaches an image by location, which returns a
 * string.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IFeedbackApi
    {
        Task<ApiResponse> Add(SubmitFeedbackDto feedback);
        Task<ApiResponse<ReasonsDto>> GetReasons();
        Task<ApiResponse<string>> AttachImage(string location);
    }
}
