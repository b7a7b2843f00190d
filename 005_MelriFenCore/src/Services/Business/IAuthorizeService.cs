using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal.Country;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Business
{
	/// <summary>
	/// Contract for logging in, passcodes, per-country login and logout.
	/// </summary>
	public interface IAuthorizeService
	{
		/// <summary>
		/// Status of current authorization.
		/// </summary>
		AuthStatus Status { get; }
		/// <summary>
		/// Current SDK user, if authorized.
		/// </summary>
		UserDto CurrentUser { get; }

		Task InitializeAsync();

		/// <summary>
		/// Tries to log user
		/// </summary>
		/// <param name="phoneNumber">Phone number with 370xxxxxxxx pattern</param>
		Task<ApiResponse<UserDto>> LoginAsync(string phoneNumber, bool cleanNonDigits = true);

        Task<ApiResponse> AddPasscode(string passcode);
        Task<ApiResponse<PasscodeResponseDto>> LoginPasscode(string passcode);
        /// <summary>
        /// Takes a CountryCode, so a separate login can be made for each country.
        /// </summary>
        Task LoginIntoCountryIfNeeded(CountryCode countryCode);

        /// <summary>
        /// The response is optional, so logout can run with or without a triggering API result.
        /// </summary>
        Task LogoutAsync(ApiResponse response = null);

        Task UpdateProfileDataToStorage(ProfileDataDto data);

        Task OnAppResume();

        void OnAppSleep();
    }
}
