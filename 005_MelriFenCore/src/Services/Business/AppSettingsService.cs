/*
 * Fetches app settings from the API, pushes a successful result into the shared settings view
 * model and the city service, and announces it to subscribers on the main thread. InitializeAsync
 * subscribes to network status changes before the first load, so each later message whose
 * parameter is true starts another load in the background. Country lists are fetched once and then
 * served from an in-memory cache.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using Microsoft.Maui.ApplicationModel;
using MelriFen.Core.Messages;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Plugin.Messenger;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.Services.Business
{
    public class AppSettingsService : IAppSettingsService
    {
        private readonly IAppSettingsApi _appSettingsApi;
        private readonly IMvxMessenger _messenger;
        private readonly ICityService _cityService;
        private System.Collections.Generic.List<AppCountry> _appCountries;
        /// <summary>
        /// Kept in a field because MvvmCross messenger subscriptions can be dropped once their
        /// token is no longer referenced.
        /// </summary>
        private MvxSubscriptionToken _networkChangedToken;

        public bool IsInitialized { get; private set; }

        public AppSettingsService(
            IAppSettingsApi appSettingsApi, 
            IMvxMessenger messenger, 
            ICityService cityService)
        {
            _appSettingsApi = appSettingsApi;
            _messenger = messenger;
            _cityService = cityService;
        }

        public async Task<ApiResponse<AppSettingsDto>> InitializeAsync()
        {
            _networkChangedToken = _messenger.Subscribe<NetworkStatusChangedMessage>(OnNetworkChanged);
            var result = await LoadAppSettings();
            // Set even when the load failed, so the flag means initialization ran, not that
            // settings arrived.
            IsInitialized = true;
            return result;
        }

        private void OnNetworkChanged(NetworkStatusChangedMessage obj)
        {
            // Fire-and-forget reload only when the parameter is true; LoadAppSettings turns errors
            // into a response, and that result is discarded here.
            if (obj.Parameter) _ = LoadAppSettings();
        }

        public async Task<ApiResponse<AppSettingsDto>> LoadAppSettings()
        {
            try
            {
                var response = await _appSettingsApi.GetAppSettings();

                if (response.Success)
                {
                    AppSettingsViewModel.Instance.ApplyData(response.Result);

                    if (response.Result.CitiesToShow?.Any() == true)
                    {
                        _cityService.SetupCities(response.Result.CitiesToShow);
                    }

                    // Dispatched to the main thread so subscribers receive the update there.
                    MainThread.BeginInvokeOnMainThread(() => _messenger.Publish(new AppSettingsUpdatedMessage(this, response.Result)));
                }
                
                return response;
            }
            catch (Exception e)
            {
                // An exception from the API call or from applying the data becomes a response
                // carrying it instead of propagating.
                return new ApiResponse<AppSettingsDto>
                {
                    Exception = e
                };
            }
        }

        public async Task<ApiResponse<System.Collections.Generic.List<AppCountry>>> GetCountries()
        {
            // A null or empty cache falls through to the API, so an empty country list is
            // requested again on the next call.
            if (_appCountries?.Count > 0)
            {
                var cached = new ApiResponse<System.Collections.Generic.List<AppCountry>>();
                cached.SetStatusCode(HttpStatusCode.OK);
                cached.Result = _appCountries;
                return cached;
            }
            
            var response = await _appSettingsApi.GetCountries();
            _appCountries = response.Result;
            return response;
        }
    }
}
