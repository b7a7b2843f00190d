/*
 * Submits feedback, loads the reason options, and uploads an image from a location string, getting
 * a string back in the response.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Feedback
{
    public interface IFeedbackService
    {
        Task<ApiResponse> Add(SubmitFeedbackDto feedback);

        Task<ApiResponse<ReasonsDto>> GetReasons();

        Task<ApiResponse<string>> AttachImage(string location);
    }
}
