/*
 * Account calls for registration, phone confirmation, code resend, an email reminder, position
 * tracking, account info, walking and driving routes, phone change, logout and personal account
 * creation. Every call returns an ApiResponse.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Services.Internal.Network;

namespace MelriFen.Core.Services.Business
{
    public interface IUserService
    {
        /// <summary>
        /// The four advertising consent flags are nullable bool, so null, meaning unset, stays
        /// distinct from an explicit false.
        /// </summary>
        Task<ApiResponse> Register(string email, string password, string name, string lastName, string phone, bool? acceptsAdvertisingPush, bool? acceptsAdvertisingEmail, bool? acceptsPartnerAdvertisingPush, bool? acceptsPartnerAdvertisingEmail);

        Task<ApiResponse> ConfirmPhone(string email, string code);

        Task<ApiResponse> ResendCode(UserResendCodeDto userResendCodeDto);

        Task<ApiResponse> Remind(string email);

        Task<ApiResponse> TrackUserPosition(UserPositionDataDto data);

        /// <summary>
        /// Account info comes back as an array.
        /// </summary>
        Task<ApiResponse<AccountInfoDto[]>> GetAccountInfo();

        Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationOnFootRoute(NavigateOnFootRequestDto navigateOnFootRequestDto);

        /// <summary>
        /// Driving routes reuse the on-foot request and route DTOs, so both route kinds share one
        /// shape.
        /// </summary>
        Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationByCarRoute(NavigateOnFootRequestDto navigateOnFootRequestDto);

        Task<ApiResponse> ChangePhoneNumber(ChangePhoneNumberDto changePhoneNumberDto);

        Task<ApiResponse> Logout();

        Task<ApiResponse> StartCreatePersonalAccount(string email);

        Task<ApiResponse> CompleteCreatePersonalAccount(string email, string code);
    }
}
