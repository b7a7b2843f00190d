/*
 * Wraps the user API for registration, phone confirmation, code resending, password reminders,
 * position tracking, account info, routes, phone change, logout and personal account creation. The
 * first six methods check network availability first. When offline, they return a locally built
 * ApiResponse without calling the API. The other methods forward directly to the user API.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Network;

namespace MelriFen.Core.Services.Business;

public class UserService : IUserService
{
    readonly IUserApi _userApi;
    readonly IDevice _device;
    readonly INetworkService _networkService;

    public UserService(IUserApi userApi, IDevice device, INetworkService networkService)
    {
        _userApi = userApi;
        _device = device;
        _networkService = networkService;
    }

    public async Task<ApiResponse> ConfirmPhone(string email, string code)
    {
        if (!_networkService.IsNetworkAvailable)
        {
            // An offline failure carries the translated text for the noNetworkMessage key instead
            // of a server message.
            return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
        }
        return await _userApi.ConfirmPhone(email, code);
    }

    public async Task<ApiResponse> ResendCode(UserResendCodeDto userResendCodeDto)
    {
        if (!_networkService.IsNetworkAvailable)
        {
            return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
        }
        return await _userApi.ResendCode(userResendCodeDto);
    }

    public async Task<ApiResponse> Register(string email, string password, string name, string lastName, string phone, bool? acceptsAdvertisingPush, bool? acceptsAdvertisingEmail, bool? acceptsPartnerAdvertisingPush, bool? acceptsPartnerAdvertisingEmail)
    {
        if (!_networkService.IsNetworkAvailable)
        {
            return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
        }
        // The device id is read at call time and sent along with the registration fields.
        return await _userApi.Register(email: email, password: password, name: name, lastName: lastName, phone: phone, _device.GetDeviceId(), acceptsAdvertisingPush: acceptsAdvertisingPush, acceptsAdvertisingEmail: acceptsAdvertisingEmail, acceptsPartnerAdvertisingPush: acceptsPartnerAdvertisingPush, acceptsPartnerAdvertisingEmail: acceptsPartnerAdvertisingEmail);
    }

    public async Task<ApiResponse> Remind(string email)
    {
        if (!_networkService.IsNetworkAvailable)
        {
            return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
        }

        // A reminder is carried out by the API's ResetPassword call with the same email.
        return await _userApi.ResetPassword(email);
    }

    public async Task<ApiResponse> TrackUserPosition(UserPositionDataDto data)
    {
        if (!_networkService.IsNetworkAvailable)
        {
            // An offline position report returns an empty response with no message, unlike the
            // other offline cases.
            return new ApiResponse();
        }

        return await _userApi.RegisterPosition(data);
    }

    public async Task<ApiResponse<AccountInfoDto[]>> GetAccountInfo()
    {
        if (!_networkService.IsNetworkAvailable)
        {
            // When offline, Result is left at its default, so only the message is set.
            return new ApiResponse<AccountInfoDto[]>
            {
                Message = "noNetworkMessage".GetTranslated()
            };
        }
        return await _userApi.GetAccountInfo();
    }

    /// <summary>
    /// From here on, the methods do no network check, so their offline behaviour depends entirely
    /// on the user API.
    /// </summary>
    public async Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationOnFootRoute(NavigateOnFootRequestDto navigateOnFootRequestDto)
    {
        return await _userApi.GetNavigationOnFootRoute(navigateOnFootRequestDto);
    }

    public async Task<ApiResponse<NavigateOnFootRouteDto>> GetNavigationByCarRoute(NavigateOnFootRequestDto navigateOnFootRequestDto)
    {
        // The car route request reuses the on-foot request DTO type and returns the same route DTO
        // type.
        return await _userApi.GetNavigationByCarRoute(navigateOnFootRequestDto);
    }

    public async Task<ApiResponse> ChangePhoneNumber(ChangePhoneNumberDto changePhoneNumberDto)
    {
        return await _userApi.ChangePhoneNumber(changePhoneNumberDto);
    }

    public async Task<ApiResponse> Logout()
    {
        return await _userApi.Logout();
    }

    public async Task<ApiResponse> StartCreatePersonalAccount(string email)
    {
        return await _userApi.StartCreatePersonalAccount(email);
    }

    public async Task<ApiResponse> CompleteCreatePersonalAccount(string email, string code)
    {
        return await _userApi.CompleteCreatePersonalAccount(email, code);
    }
}
