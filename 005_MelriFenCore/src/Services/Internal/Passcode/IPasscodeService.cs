/*
 * Contract for passcode handling across the app lifecycle. It has async initialization, resume and
 * sleep hooks, a call that opens the passcode view, and local status checks. Its server calls
 * return ApiResponse wrappers, for passcode login, reset requests and status lookups by token.
 */
using System.Threading.Tasks;
using MelriFen.Core.Services.Internal.Biometrics;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Internal.Passcode
{
    public interface IPasscodeService
    {
        Task InitializeAsync();
        void OnAppResume();
        void OnAppSleep();
        /// <summary>
        /// registrationFlow defaults to false, so a caller that passes only needCreate gets the
        /// call with registrationFlow set to false.
        /// </summary>
        Task OpenPasscodeView(bool needCreate, bool registrationFlow = false);
        bool HasUserPasscode();
        bool HasUserSelectedBiometricsSettings();
        Task<bool> IsPasscodeSavedOnThisDevice();
        Task<ApiResponse<PasscodeResponseDto>> LoginWithPasscode(string passcode);
        Task<bool> CreatePasscode(string passcode);
        Task<BiometricsType> GetBiometricsType();
        Task<bool> LoginWithBiometrics();
        void UserSelectedBiometricsSettings();
        void RemovePasscodeData();
        Task<ApiResponse> RequestResetPasscode();
        Task<bool> ResetPasscode(ResetPasscodeRequestDto data);
        Task<ApiResponse<PasscodeResponseDto>> GetPasscodeStatus(string token);
    }
}
