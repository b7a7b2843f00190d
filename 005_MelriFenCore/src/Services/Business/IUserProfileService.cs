/*
 * Holds the last known profile data read-only and wraps profile API calls: private and public
 * agreements, base and address data, email changes, communication language, deletion requests and
 * a driver-license method lookup. Two methods return plain Tasks rather than an ApiResponse: one
 * waits for a profile update to finish, and one requests a fresh update.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    public interface IUserProfileService
    {
        void Initialize();

        Task<ApiResponse<List<AgreementDto>>> GetAgreements();

        Task<ApiResponse<List<AgreementDto>>> GetPublicAgreements();

        Task<ApiResponse> UpdateProfileData(UserProfileDto userProfile);

        Task<ApiResponse> AcceptAgreementAsync();


        ProfileDataDto ProfileData { get; }

        Task<ApiResponse<BaseProfileDataDto>> GetBase();

        Task<ApiResponse<AddressProfileDataDto>> GetAddress();

        Task<ApiResponse> UpdateAddress(AddressProfileDataDto data);

        Task<ApiResponse> ResendEmailConfirmation();

        Task<ApiResponse> ChangeEmail(string email);

        Task<ApiResponse> RequestToBeDeleted();

        Task<ApiResponse> UpdateCommunicationLanguage(UserCommunicationLanguageDto userCommunicationLanguageDto);

        Task WaitWhileProfileDataUpdateFinishes();

        /// <summary>
        /// Returns the ProfileDataDto directly, so there is no ApiResponse to check for errors.
        /// </summary>
        Task<ProfileDataDto> RequestUserProfileDataUpdate();

        /// <summary>
        /// Takes the license number and the country code as plain strings.
        /// </summary>
        Task<ApiResponse<AvailableDlMethodsByCountryCodeDto>> GetAvailableDlMethodsByCountryCode(string driverLicenseNumber, string countryCode);

        Task<ApiResponse> ConfirmActivationStoryOpened();
    }
}
