/*
 * Downloads all parking zones and publishes them together with the subset for the current country.
 * Initialize subscribes to country changes, timer ticks and network status changes, each of which
 * reruns the same load, and starts one load immediately. Loads are started without awaiting and
 * are skipped while the network is unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Network;
using MvvmCross.Plugin.Messenger;


namespace MelriFen.Core.Services.Business
{
    public class ZoneService : IZoneService
    {
        private readonly IZoneApi _zoneApi;
        private readonly IMvxMessenger _messenger;
        private readonly ICountryManager _countryManager;
        private readonly INetworkService _networkService;
        private MvxSubscriptionToken _countryChangedToken;
        private MvxSubscriptionToken _timerTickToken;
        private MvxSubscriptionToken _networkStatusChangedToken;

        public ZoneService(IZoneApi zoneApi, IMvxMessenger messenger, ICountryManager countryManager, INetworkService networkService)
        {
            _messenger = messenger;
            _zoneApi = zoneApi;
            _countryManager = countryManager;
            _networkService = networkService;
        }

        public void Initialize()
        {
            _countryChangedToken = _messenger.Subscribe<CountryChangedMessage>(OnCountryChanged);
            _timerTickToken = _messenger.Subscribe<TimerTickMessage>(OnTimerTick);
            _networkStatusChangedToken = _messenger.Subscribe<NetworkStatusChangedMessage>(ConnectivityChanged);
            // Not awaited, so Initialize returns before the first zones arrive.
            LoadZonesAction();
        }

        private void OnCountryChanged(CountryChangedMessage obj) => LoadZonesAction();

        private void OnTimerTick(TimerTickMessage obj)
        {
            var timerState = obj.Parameter;
            // Reloads on every sixtieth tick after app start has finished: counters 60 and 120
            // qualify, while 0 and 61 do not.
            if (timerState.IsAppStartFinished && timerState.Counter % 60 == 0 && timerState.Counter != 0) LoadZonesAction();
        }

        /// <summary>
        /// Runs for any status change; the load itself returns early when the network is
        /// unavailable.
        /// </summary>
        private void ConnectivityChanged(NetworkStatusChangedMessage message) => LoadZonesAction();

        private async Task LoadZonesAction()
        { 
            if (!_networkService.IsNetworkAvailable) return;
            
            var allParkingZones = await GetParkingZoneData();

            // Zones without a country apply everywhere and are kept in every country's subset.
            var currentCountryParkingZones = allParkingZones.Where(t => !t.Country.HasValue || t.Country.Value == _countryManager.CurrentCountryName);
            
            _messenger.Publish(new ZoneServiceZonesLoadedMessage(this, allParkingZones, currentCountryParkingZones));
        }
        
        private async Task<IEnumerable<ParkingZoneDto>> GetParkingZoneData()
        {
            if (!_networkService.IsNetworkAvailable) return null;
            var response = await _zoneApi.GetParkingZones();
            // A failed response becomes null rather than an empty list.
            return response.Success ? response.Result : null;
        }
    }
}
