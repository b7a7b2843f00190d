using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IUserProfileApi
    {
        /// <summary>
        /// Takes the same DTO as ICarpoolApi.AcceptAgreement.
        /// </summary>
        Task<ApiResponse> AcceptAgreement(AcceptAgreementDto acceptAgreementDto);

        Task<ApiResponse<ProfileDataDto>> GetProfileData();
        /// <summary>
        /// Returns the HTML as a string.
        /// </summary>
        Task<ApiResponse<string>> GetHtmlFromUrl(string url);

        /// <summary>
        /// Get users all agreements
        /// </summary>
        Task<ApiResponse<List<AgreementDto>>> GetAgreements();

        /// <summary>
        /// Get all agreements for any selected country
        /// </summary>
        Task<ApiResponse<List<AgreementDto>>> GetPublicAgreements();
        /// <summary>
        /// Profile data is written with UserProfileDto but read as ProfileDataDto.
        /// </summary>
        Task<ApiResponse> UpdateProfileData(UserProfileDto userProfileDto);

        Task<ApiResponse<BaseProfileDataDto>> GetBase();

        /// <summary>
        /// The address is read and written with the same DTO type.
        /// </summary>
        Task<ApiResponse<AddressProfileDataDto>> GetAddress();

        Task<ApiResponse> UpdateAddress(AddressProfileDataDto data);

        Task<ApiResponse> ResendEmailConfirmation();

        /// <summary>
        /// This call only sends the request to be deleted.
        /// </summary>
        Task<ApiResponse> RequestToBeDeleted();

        /// <summary>
        /// API call to process UCLP-2123 and UCLP-2124
        /// </summary>
        Task<ApiResponse> UpdateCommunicationLanguage(UserCommunicationLanguageDto userCommunicationLanguageDto);

        /// <summary>
        /// Asynchronous request to get blocked user's reason
        /// </summary>
        /// <returns>blockedReasonResponse</returns>
        Task<ApiResponse<BlockingReasonDto>> GetBlockingReasonDescription();

        Task<ApiResponse<AvailableDlMethodsByCountryCodeDto>> GetAvailableDlMethodsByCountryCode(string driverLicenseNumber, string countryCode);

        Task<ApiResponse> ConfirmActivationStoryOpened();
    }
}
