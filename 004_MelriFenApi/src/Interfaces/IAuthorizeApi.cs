/*
 * Authentication calls. They get a token by phone number or by refresh token and username, manage
 * a passcode and its token, and register a push notifications token. Each result comes back in an
 * ApiResponse.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IAuthorizeApi
    {
        Task<ApiResponse> AddPasscode(string passcode);
        Task<ApiResponse<UserDto>> GetToken(string phoneNumber, bool cleanNonDigits = true);
        /// <summary>
        /// A call with two strings selects this overload. A single string, or a string with a bool,
        /// selects the phone-number one.
        /// </summary>
        Task<ApiResponse<UserDto>> GetToken(string refreshToken, string username);
        Task<ApiResponse> RegisterForPushNotifications(string pushNotificationsToken);
        Task<ApiResponse> RequestResetPasscode();
        Task<ApiResponse> ResetPasscode(ResetPasscodeRequestDto data);
        Task<ApiResponse<PasscodeResponseDto>> GetPasscodeStatus(string token);
        Task<ApiResponse<PasscodeResponseDto>> GetPasscodeToken(string passcode);
    }
}
