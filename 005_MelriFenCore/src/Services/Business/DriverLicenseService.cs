/*
 * Wraps the driver license API so each call first checks for internet access. Without access, the
 * caller gets a response whose Message holds the translated connection error, and the API is not
 * called. With access, the API's response is returned unchanged. Token retrieval, the completion
 * check, the face check and the identity card check all follow this pattern.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using Xamarin.Essentials;

namespace MelriFen.Core.Services.Business
{
    public class DriverLicenseService : IDriverLicenseService
    {
        private readonly IDriverLicenseApi _driverLicenseApi;

        public DriverLicenseService(IDriverLicenseApi driverLicenseApi)
        {
            _driverLicenseApi = driverLicenseApi;
        }

        public async Task<ApiResponse<string>> GetValdalorToken()
        {
            // Any state other than full Internet access, such as Local or ConstrainedInternet,
            // counts as offline here.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                return new ApiResponse<string>() { Message = LanguageExtensions.GetTranslated("TEXT_CONNECTION_ERROR_MESSAGE") };

            return await _driverLicenseApi.GetValdalorToken();
        }

        public async Task<ApiResponse> ValdalorCompleted()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                return new ApiResponse() { Message = LanguageExtensions.GetTranslated("TEXT_CONNECTION_ERROR_MESSAGE") };

            // Completion is reported through the API's CheckLicence call.
            return await _driverLicenseApi.CheckLicence();
        }

        public async Task<ApiResponse<string>> StartFaceCheck()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet) 
                return new ApiResponse<string>() { Message = LanguageExtensions.GetTranslated("TEXT_CONNECTION_ERROR_MESSAGE") };

            return await _driverLicenseApi.StartFaceCheck();
        }

        public async Task<ApiResponse<string>> StartIdentityCardCheck()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                return new ApiResponse<string>() { Message = LanguageExtensions.GetTranslated("TEXT_CONNECTION_ERROR_MESSAGE") };

            return await _driverLicenseApi.StartIdentityCardCheck();
        }
    }
}
