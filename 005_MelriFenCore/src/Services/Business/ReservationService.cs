/*
 * Tracks the signed-in user's current reservation and the parking zones allowed for its vehicle,
 * and wraps the reservation API so that most mutating calls first require network access and a
 * passcode login. Initialize must be called once to subscribe to messenger messages; country
 * changes, every fifteenth timer tick after app start, passcode completion and regained
 * connectivity all lead to GetCurrentReservations refreshing state from the server. Reserving,
 * starting and stopping a trip replace the contents of CurrentReservations, which the shown code
 * fills with at most one entry, and publish CurrentReservationsUpdatedMessage with that same list
 * instance. Zone loading goes through UpdateZonesForAsset, which appends matching zones to
 * CurrentAssetParkingZones, so callers check the list is empty or clear it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;
using Microsoft.Maui.ApplicationModel;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.Services.Business
{
    public class ReservationService : IReservationService
    {
        /// <summary>
        /// Shared messenger used both to subscribe to app events and to publish reservation, trip
        /// and zone updates.
        /// </summary>
        private readonly IMvxMessenger _messenger;
        private readonly IAuthorizeService _authorizeService;
        private readonly IUserProfileService _userProfileService;
        private readonly IEventTracker _eventTracker;
        private readonly INetworkService _networkService;
        private readonly ILocationProvider _locationProvider;
        private readonly IReservationApi _reservationApi;
        private readonly IZoneApi _zoneApi;
        /// <summary>
        /// Last filtered zone list for the vehicle, rebuilt on each successful zone load and copied
        /// into CurrentAssetParkingZones.
        /// </summary>
        private List<ParkingZoneDto> _allZoneForAsset;
        /// <summary>
        /// Vehicle id whose zones are loaded; ClearZonesForAsset empties the zone list only while
        /// this is set.
        /// </summary>
        private int? _currentAssetInUseId;
        /// <summary>
        /// MvvmCross messenger subscriptions are weak by default, so the tokens are held here to
        /// keep the handlers alive.
        /// </summary>
        private readonly List<MvxSubscriptionToken> _subscriptionTokens = new List<MvxSubscriptionToken>();
        /// <summary>
        /// The list instance never changes, and it is the object sent in update messages, so
        /// receivers see later Clear and Add calls on it.
        /// </summary>
        public List<ReservationDto> CurrentReservations { get; } = new List<ReservationDto>();

        public ReservationService(IReservationApi reservationApi, IZoneApi zoneApi,
            IMvxMessenger messenger, IAuthorizeService authorizeService, ILocationProvider locationProvider
            , IUserProfileService userProfileService, IEventTracker eventTracker, INetworkService networkService)
        {
            _authorizeService = authorizeService;
            _userProfileService = userProfileService;
            _eventTracker = eventTracker;
            _networkService = networkService;
            _locationProvider = locationProvider;
            _messenger = messenger;
            _reservationApi = reservationApi;
            _zoneApi = zoneApi;
            CurrentAssetParkingZones = new List<ParkingZoneDto>();
            _allZoneForAsset = new List<ParkingZoneDto>();
        }

        /// <summary>
        /// Becomes true after the first GetCurrentReservations call that reaches the API without
        /// throwing, whether or not the call succeeded.
        /// </summary>
        public bool IsInitialReservationDataLoaded { get; private set; }
        public ReservationHistoryDto LastCompletedReservation { get; private set; }
        public List<ParkingZoneDto> CurrentAssetParkingZones { get; private set; }

        public void Initialize()
        {
            // Handlers use method groups, so each Initialize call adds another set of
            // subscriptions.
            _subscriptionTokens.Add(_messenger.Subscribe<CountryChangedMessage>(OnCountryChanged));
            _subscriptionTokens.Add(_messenger.Subscribe<TimerTickMessage>(OnTimerTick));
            _subscriptionTokens.Add(_messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted));
            _subscriptionTokens.Add(_messenger.Subscribe<NetworkStatusChangedMessage>(ConnectivityChanged));
        }

        private void OnCountryChanged(CountryChangedMessage obj)
        {
            // Clears and publishes the empty list before the refetch, so no reservation from the
            // previous country stays shown while the request runs.
            CurrentReservations.Clear();
            _messenger.Publish(new CurrentReservationsUpdatedMessage(this, CurrentReservations));
            // Not awaited; GetCurrentReservations catches its own exceptions.
            GetCurrentReservations();
        }

        private void OnTimerTick(TimerTickMessage obj)
        {
            var parameter = obj.Parameter;
            if (!parameter.IsAppStartFinished)
            {
                return;
            }

            // Refreshes only on counters divisible by 15: ticks 15 and 30 fetch, ticks 1 to 14 do
            // nothing.
            var timerWorksInEveryTick = parameter.Counter % 15 == 0;
            if (timerWorksInEveryTick)
            {
                GetCurrentReservations();
                return;
            }
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            GetCurrentReservations();
        }

        public async Task<ApiResponse<ReservationDto>> ReserveAsync(int assetId, int? packageId,
            bool? includeFranchise, CustomPackageParametersDto customPackageParametersDto,
            bool startExtended = false)
        {
            // Offline or not passcode-logged-in calls return a translated message without
            // contacting the API.
            if (!_networkService.IsNetworkAvailable)
            {
                return new ApiResponse<ReservationDto> { Message = "noNetworkMessage".GetTranslated() };
            }

            if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                return new ApiResponse<ReservationDto> { Message = "notLoggedInMessage".GetTranslated() };
            }

            var response = await _reservationApi.Reserve(assetId, packageId, includeFranchise,
                customPackageParametersDto, startExtended);
            if (!response.Success)
            {
                return response;
            }

            // Replaces any earlier reservation so the list holds just the new one.
            CurrentReservations.Clear();
            CurrentReservations.Add(response.Result);
            // Queued to the main thread, so ReservationCreatedMessage may be delivered after the
            // update message published next.
            MainThread.BeginInvokeOnMainThread(Reserved);
            _messenger.Publish(new CurrentReservationsUpdatedMessage(this, CurrentReservations));
            if (CurrentReservations?.FirstOrDefault()?.AssetId != null)
            {
                // Zones are appended rather than replaced, so they load only when none are present
                // yet; the fire-and-forget task waits 500 ms before loading.
                if (CurrentAssetParkingZones?.Count == 0)
                {
                    _ = Task.Run(async () =>
                    {
                        await Task.Delay(500);
                        _ = UpdateZonesForAsset(CurrentReservations.FirstOrDefault());
                    });
                }
            }

            return response;
        }


        private void Reserved()
        {
            _messenger.Publish(new ReservationCreatedMessage(this));
        }

        public async Task<ApiResponse<ReservationHistoryDto>> StopReservationAsync(
            int reservationId, StopReservationDto stopReservation = null)
        {
            ApiResponse<ReservationHistoryDto> result = null;
            try
            {
                var current = CurrentReservations.FirstOrDefault();
                // Status read before the stop call; a PayAll status or a raw value of -1 means no
                // completed-trip summary is kept.
                var isPayAllDone = current?.ReservationStatus == ReservationStatus.PayAll ||
                                   (int?)current?.ReservationStatus == -1;
                if (!_networkService.IsNetworkAvailable)
                {
                    return new ApiResponse<ReservationHistoryDto>
                    { Message = "noNetworkMessage".GetTranslated() };
                }

                if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
                {
                    return new ApiResponse<ReservationHistoryDto>
                    { Message = "notLoggedInMessage".GetTranslated() };
                }

                // Reuses the caller's DTO when one is given, so the coordinates written below
                // change that object.
                var stopDto = stopReservation ?? new StopReservationDto();
                // Coordinates are sent only for a real fix; with no location or the provider's
                // default, any caller-supplied values stay.
                if (_locationProvider.Location != null && _locationProvider.Location != _locationProvider.DefaultLocation)
                {
                    stopDto.Latitude = (decimal?)_locationProvider.Location.Latitude;
                    stopDto.Longitude = (decimal?)_locationProvider.Location.Longitude;
                }

                result = await _reservationApi.Stop(reservationId, stopDto);
                if (result.Success)
                {
                    LastCompletedReservation = isPayAllDone ? null : result.Result;
                    if (LastCompletedReservation != null)
                    {
                        // Builds the display name with a space between make and model, e.g. "A"
                        // and "B" become "A B".
                        LastCompletedReservation.FullName = LastCompletedReservation.Make + ' ' + LastCompletedReservation.Model;
                    }
                    CurrentReservations.Clear();
                    // The list was just cleared, so this passes null; UpdateZonesForAsset skips
                    // loading and ends in ClearZonesForAsset, emptying the zone list.
                    await UpdateZonesForAsset(CurrentReservations.FirstOrDefault());
                    _messenger.Publish(new CurrentReservationsUpdatedMessage(this, CurrentReservations));
                    // Trip completion is published on the main thread after the synchronous update
                    // message.
                    MainThread.BeginInvokeOnMainThread(() => _messenger.Publish(new TripCompletedMessage(this)));
                }
            }
            catch (Exception e)
            {
                // Any exception, including from the API call, makes the method return null, so
                // callers must handle a null response as well as a failed one.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Paging values go to the API unchanged; unlike the reserve and stop calls, no network or
        /// login check is made here.
        /// </summary>
        public Task<ApiResponse<ReservationHistoriesDto>> GetReservationsHistoryAsync(int skip, int take)
        {
            return _reservationApi.GetReservationsHistory(skip, take);
        }

        public Task<ApiResponse<ReservationHistoryDto>> GetReservationHistoryItem(int id)
        {
            return _reservationApi.GetReservationHistoryItem(id);
        }

        public Task<ApiResponse> SendReservationHistoryDetailsEmail(int id)
        {
            return _reservationApi.SendReservationHistoryDetailsEmail(id);
        }

        public async Task<ApiResponse> ExtendReservationAsync(int reservationId)
        {
            if (!_networkService.IsNetworkAvailable)
            {
                return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
            }

            if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                return new ApiResponse { Message = "notLoggedInMessage".GetTranslated() };
            }

            return await _reservationApi.Extend(reservationId);
        }

        public async Task<ApiResponse> UnlockAsync()
        {
            if (!_networkService.IsNetworkAvailable)
            {
                return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
            }

            if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                return new ApiResponse { Message = "notLoggedInMessage".GetTranslated() };
            }

            return await _reservationApi.Unlock();
        }

        public async Task<ApiResponse<ReservationDto>> StartTripAsync(int assetId)
        {
            if (!_networkService.IsNetworkAvailable)
            {
                return new ApiResponse<ReservationDto> { Message = "noNetworkMessage".GetTranslated() };
            }

            if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                return new ApiResponse<ReservationDto> { Message = "notLoggedInMessage".GetTranslated() };
            }

            // Missing location falls back to 0,0; that is only logged and still sent to the unlock
            // call.
            var latitude = _locationProvider?.Location?.Latitude ?? 0;
            var longitude = _locationProvider?.Location?.Longitude ?? 0;
            if (latitude == 0 && longitude == 0)
            {
                Logger.Info($"Coordinates were not set while unlocking asset '{assetId}'");
            }

            var response = await _reservationApi.UnlockCar(latitude, longitude);
            if (response.Success)
            {
                // The first-trip event is tracked only when the server marks the reservation as
                // such.
                if (response.Result?.IsFirstTrip == true)
                {
                    _eventTracker.FirstTripStarted();
                }

                CurrentReservations.Clear();
                CurrentReservations.Add(response.Result);
                // Zones of any earlier vehicle are cleared before loading, since
                // UpdateZonesForAsset appends and would otherwise mix them.
                CurrentAssetParkingZones.Clear();
                _ = UpdateZonesForAsset(CurrentReservations.FirstOrDefault());
                _messenger.Publish(new CurrentReservationsUpdatedMessage(this, CurrentReservations));
                MainThread.BeginInvokeOnMainThread(() => _messenger.Publish(new TripStartedMessage(this, CurrentReservations)));
            }

            return response;
        }

        /// <summary>
        /// Requires only network, not a passcode login; a successful payment triggers a profile
        /// refresh so balances shown elsewhere update.
        /// </summary>
        public async Task<ApiResponse> PayAll()
        {
            if (!_networkService.IsNetworkAvailable)
            {
                return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
            }

            var response = await _reservationApi.PayAll();
            if (response.Success)
            {
                await _userProfileService.RequestUserProfileDataUpdate();
            }

            return response;
        }

        /// <summary>
        /// Same network-only guard as PayAll, with no follow-up refresh.
        /// </summary>
        public async Task<ApiResponse> RepeatReservePayment()
        {
            if (!_networkService.IsNetworkAvailable)
            {
                return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
            }

            return await _reservationApi.RepeatReservePayment();
        }

        /// <summary>
        /// Called without awaiting from messenger handlers; it returns silently when offline or not
        /// passcode-logged-in and swallows exceptions.
        /// </summary>
        public async Task GetCurrentReservations()
        {
            try
            {
                if (!_networkService.IsNetworkAvailable)
                {
                    return;
                }

                if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
                {
                    return;
                }

                var result = await _reservationApi.GetCurrent();
                if (result.Success)
                {
                    var reservationDto = result.Result;
                    CurrentReservations.Clear();
                    // Adds the server result as the single entry; zones are loaded only for a
                    // positive asset id and only if none are loaded yet.
                    CurrentReservations.Add(reservationDto);
                    _messenger.Publish(new CurrentReservationsUpdatedMessage(this, CurrentReservations));
                    if (reservationDto != null && reservationDto.AssetId > 0)
                    {
                        if (CurrentAssetParkingZones?.Count == 0)
                        {
                            await UpdateZonesForAsset(reservationDto);
                        }
                    }
                }

                // Checked separately from the success branch: an empty response clears the list
                // and publishes only when it held something, so repeated empty polls send no
                // message.
                if (result.StatusCode == HttpStatusCode.NoContent)
                {
                    var anyReservationReceived = CurrentReservations.Any();
                    CurrentReservations.Clear();
                    if (anyReservationReceived)
                    {
                        _messenger.Publish(new CurrentReservationsUpdatedMessage(this, CurrentReservations));
                    }
                }

                IsInitialReservationDataLoaded = true;
            }
            catch (Exception e)
            {
            }
        }

        private void ConnectivityChanged(NetworkStatusChangedMessage message)
        {
            // Refreshes only on transitions that leave the network available, not on disconnect.
            if (_networkService.IsNetworkAvailable)
            {
                GetCurrentReservations();
            }
        }

        public async Task<ApiResponse<List<FuelCardsDto>>> GetFuelCardsForReservationAsync()
        {
            return await _reservationApi.GetFuelCardsForReservationAsync();
        }

        /// <summary>
        /// Lets callers discard the completed-trip summary set by StopReservationAsync once it has
        /// been handled.
        /// </summary>
        public void RemoveLastCompletedReservation()
        {
            LastCompletedReservation = null;
        }

        public async Task<ApiResponse> SelectPricingPackage(SelectPricingPackageDto dto)
        {
            return await _reservationApi.SelectPricingPackage(dto);
        }

        /// <summary>
        /// Loads zones only for a positive asset id; any other outcome, a failed response or an
        /// exception ends in ClearZonesForAsset.
        /// </summary>
        private async Task UpdateZonesForAsset(ReservationDto currentReservation)
        {
            try
            {
                if (currentReservation?.AssetId > 0)
                {
                    // Both requests start before either is awaited, so they run concurrently.
                    var idsResponse = _zoneApi.GetParkingZoneIdsForVehicle(currentReservation.AssetId);
                    var apiResponse = _zoneApi.GetParkingZones();

                    // After WhenAll completes, reading Result on the two tasks does not block.
                    await Task.WhenAll(idsResponse, apiResponse);

                    if (idsResponse.Result.Success && apiResponse.Result.Success)
                    {
                        _currentAssetInUseId = currentReservation?.AssetId;
                        // Keeps only zones whose id is among the ids the server returned for this
                        // vehicle.
                        _allZoneForAsset = apiResponse.Result.Result
                            .Where(t => idsResponse.Result.Result.Contains(t.Id)).ToList();
                        // Appends into the existing list, so the same list instance published
                        // earlier now holds these zones.
                        _allZoneForAsset.ForEach(zone => CurrentAssetParkingZones.Add(zone));
                        
                        _messenger.Publish(new CurrentReservationAssetZonesLoadedMessage(this, CurrentAssetParkingZones));
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Unable to load zones for assets {e}");
            }

            ClearZonesForAsset();
        }

        private void ClearZonesForAsset()
        {
            // Does nothing when no asset's zones were recorded, leaving any zones already present
            // untouched.
            if (_currentAssetInUseId != null)
            {
                CurrentAssetParkingZones.Clear();
                _currentAssetInUseId = null;
            }
        }

        public async Task<ApiResponse<CurrentPackageInfoDto>> GetCurrentPackageInfo()
        {
            return await _reservationApi.GetCurrentPackageInfo();
        }
    }
}
