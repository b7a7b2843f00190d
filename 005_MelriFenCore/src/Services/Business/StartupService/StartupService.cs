/*
 * Loads startup data through IStartupApi, checking first for network access so that no request is
 * made while offline.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MvvmCross.Plugin.Messenger;
using System;
using System.Net;
using System.Threading.Tasks;
using Texts = MelriFen.Core.Texts;

namespace MelriFen.Core.Services.Business.StartupService
{
    public class StartupService : IStartupService
    {
        private readonly IStartupApi startupApi;
        private readonly IMvxMessenger mvxMessenger;

        public StartupService(IStartupApi startupApi)
        {
            this.startupApi = startupApi;
        }

        public async Task<ApiResponse<StartupDto>> GetStartupData()
        {
            // When there is no internet, the call returns a response with only Message set to the
            // translated no-connection text. Every other field keeps its default, and the API is
            // never called.
            if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
            {
                return new ApiResponse<StartupDto> { Message = Texts.NoInternetConnection.GetTranslated() };
            }

            var response = await startupApi.GetStartupData();

            return response;
        }
    }
}
