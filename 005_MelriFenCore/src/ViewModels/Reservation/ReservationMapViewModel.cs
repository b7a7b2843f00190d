/*
 * Keeps the reservation tab in step with the first of the user's current reservations and passes
 * that reservation on to the map controller. Initialize subscribes to reservation-update and
 * auth-change messages, then reads the reservation service once. OnAppResume wakes the controller
 * and reads the service again. Every assignment goes through the CurrentReservation setter, which
 * updates the field, the controller and HasNoActiveReservation together. The static Instance is
 * the object built last, and the commands lead to the map tab, the trip history or the user's
 * position.
 */
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.TripHistory;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Reservation
{
    /// <summary>
    /// The reservation tab: the map of the reserved car with the reservation drawer, or, without a
    /// reservation, the way back to the map search and to the past trips.
    /// </summary>
    public class ReservationMapViewModel : BaseViewModel
    {
        private readonly IReservationService _reservationService;
        private readonly IReservationMapController _reservationMapController;
        private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;
        private ReservationDto _currentReservation;
        /// <summary>
        /// Both tokens are held in fields because an MvvmCross subscription lasts only as long as
        /// its token; disposing a token ends its subscription.
        /// </summary>
        private MvxSubscriptionToken _reservationsUpdatedToken;
        private MvxSubscriptionToken _authStatusChangedToken;

        public ReservationMapViewModel(IReservationService reservationService, IReservationMapController reservationMapController,
            IGeoLocationServiceAvailability geoLocationServiceAvailability)
        {
            _reservationService = reservationService;
            _reservationMapController = reservationMapController;
            _geoLocationServiceAvailability = geoLocationServiceAvailability;
            // Each new instance replaces the previous one, so Instance refers to the one
            // constructed last.
            Instance = this;

            ReservationDrawerViewModel = ViewModelLoader.Load<ReservationDrawerViewModel>();
            // Does nothing while MainViewModel.Instance is still null.
            SearchCommand = new MvxCommand(() => MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map));
            MyTripsCommand = new MvxAsyncCommand(MyTripsCommandBehaviour);
            ShowMyLocationCommand = new MvxAsyncCommand(ShowMyLocationCommandBehaviour);
        }

        public static ReservationMapViewModel Instance { get; private set; }

        /// <summary>
        /// Set by the Android view once its fragment is attached; the main screen waits for it.
        /// </summary>
        public static bool IsAndroidFragmentAttached { get; set; }

        public override bool IsRoot => true;

        public ReservationDrawerViewModel ReservationDrawerViewModel { get; }

        public ReservationDto CurrentReservation
        {
            get => _currentReservation;
            // The field and its change notice come first, then the controller, then
            // HasNoActiveReservation, which is derived from the new value and raises no change
            // notice of its own.
            private set
            {
                SetProperty(ref _currentReservation, value);
                _reservationMapController.CurrentReservation = value;
                RaisePropertyChanged(nameof(HasNoActiveReservation));
            }
        }

        public bool HasNoActiveReservation => CurrentReservation == null;

        /// <summary>
        /// Bound views learn of a new value only through the AuthStatusChangedMessage handler in
        /// Initialize.
        /// </summary>
        public bool MyTripsButtonVisible => CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode;

        public IMvxCommand SearchCommand { get; }

        public IMvxCommand MyTripsCommand { get; }

        public IMvxCommand ShowMyLocationCommand { get; }

        public override Task Initialize()
        {
            // A null or empty list in the message gives null, which means no active reservation;
            // with two reservations, only the first is shown.
            _reservationsUpdatedToken = CommonService.Messenger.Subscribe<CurrentReservationsUpdatedMessage>(
                message => CurrentReservation = message.Parameter?.FirstOrDefault(), MvxReference.Strong);
            _authStatusChangedToken = CommonService.Messenger.Subscribe<AuthStatusChangedMessage>(
                _ => RaisePropertyChanged(nameof(MyTripsButtonVisible)), MvxReference.Strong);
            // Subscribing before this read means any reservation published afterwards replaces the
            // seeded one.
            CurrentReservation = _reservationService.CurrentReservations?.FirstOrDefault();
            return base.Initialize();
        }

        public void OnAppSleep()
        {
            _reservationMapController.OnAppSleep();
        }

        public void OnAppResume()
        {
            _reservationMapController.OnAppResume();
            CurrentReservation = _reservationService.CurrentReservations?.FirstOrDefault();
        }

        private async Task MyTripsCommandBehaviour()
        {
            MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Profile);
            await Navigation.Navigate<TripHistoryViewModel>();
        }

        private async Task ShowMyLocationCommandBehaviour()
        {
            // When location is unavailable, the map does not move and the no-GPS dialog is shown
            // instead.
            if (await _geoLocationServiceAvailability.IsLocationAvailable())
            {
                _reservationMapController.MoveToMyLocation();
            }
            else
            {
                await _geoLocationServiceAvailability.ShowNoGpsUserDialog();
            }
        }
    }
}
