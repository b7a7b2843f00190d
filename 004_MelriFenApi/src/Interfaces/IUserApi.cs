/*
 * User account calls: registering, confirming the phone, resending codes, resetting the password,
 * changing email or phone, reporting position, reading account info, routing on foot or by car,
 * creating a personal account and logging out.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IUserApi
    {
        /// <summary>
        /// The four advertising consent flags are nullable bools, so each can be sent unset as well
        /// as true or false.
        /// </summary>
        Task<ApiResponse> Register(
            string email,
            string password,
            string name,
            string lastName,
            string phone,
            string deviceId,
            bool? acceptsAdvertisingPush,
            bool? acceptsAdvertisingEmail,
            bool? acceptsPartnerAdvertisingPush,
            bool? acceptsPartnerAdvertisingEmail);

        Task<ApiResponse> ResendCode(UserResendCodeDto userResendCodeDto);

        Task<ApiResponse> ConfirmPhone(string email, string code);

        Task<ApiResponse> ResetPassword(string email);

        Task<ApiResponse> ChangeEmail(string email);

        Task<ApiResponse> RegisterPosition(UserPositionDataDto data);

        /// <summary>
        /// Returns an array rather than a single AccountInfoDto.
        /// </summary>
        Task<ApiResponse<AccountInfoDto[]>> GetAccountInfo();

        /// <summary>
        ///     Validating if it's ok to go to walk.
        /// </summary>
        /// <returns>Actual process.</returns>
        /// <param name="navigateOnFootRequestDto">Navigate on foot request dto.</param>
        Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationOnFootRoute(NavigateOnFootRequestDto navigateOnFootRequestDto);

        Task<ApiResponse> ChangePhoneNumber(ChangePhoneNumberDto changePhoneNumberDto);

        /// <summary>
        /// Starting takes only an email; CompleteCreatePersonalAccount takes the same email plus a
        /// code.
        /// </summary>
        Task<ApiResponse> StartCreatePersonalAccount(string email);

        Task<ApiResponse> CompleteCreatePersonalAccount(string email, string code);

        Task<ApiResponse> Logout();

        /// <summary>
        /// Car routing reuses NavigateOnFootRequestDto and NavigateOnFootRouteDto, the same types
        /// as the on-foot call.
        /// </summary>
        Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationByCarRoute(NavigateOnFootRequestDto navigateOnFootRequestDto);
    }
}
