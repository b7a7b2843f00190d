/*
 * Forwards feedback calls to the feedback API: submitting a feedback DTO, fetching the reasons
 * list, and attaching an image by its location string. Each call awaits the API response and
 * returns it unchanged.
 */
namespace MelriFen.Core.Services.Business.Feedback;

using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

public class FeedbackService : IFeedbackService
{
    private readonly IFeedbackApi _feedbackApi;

    public FeedbackService(IFeedbackApi feedbackApi)
    {
        _feedbackApi = feedbackApi;
    }

    public async Task<ApiResponse> Add(SubmitFeedbackDto feedback)
    {
        return await _feedbackApi.Add(feedback);
    }

    public async Task<ApiResponse<ReasonsDto>> GetReasons()
    {
        return await _feedbackApi.GetReasons();
    }

    public async Task<ApiResponse<string>> AttachImage(string location)
    {
        return await _feedbackApi.AttachImage(location);
    }
}
