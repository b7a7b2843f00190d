/*
 * Keeps the device location and the state of location permission and location services, and tells
 * the app when either changes. UpdateLocation saves coordinates that moved by more than a small
 * threshold to Preferences and raises LocationUpdated. SavedLocation reads that stored value back.
 * Permission and service state are re-checked on timer ticks after app start, on passcode flow
 * completion and on a "LocationWhenInUse" grant. A GeoLocationServiceStatusMessage is published
 * only when one of them actually changes.
 */
using System.Globalization;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Internal
{
    public class LocationProvider : ILocationProvider
    {
        private readonly IMvxMessenger _messenger;
        private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;
        /// <summary>
        /// Starts false until the first tick after app start reads the real permission state. A
        /// check before that can report a change that is only from this default.
        /// </summary>
        private bool _locationPermitted;
        private bool _geoLocationAvailable;
        /// <summary>
        /// Set on the first post-start tick so that the initial permission read happens once.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Both tokens are kept in fields so the MvvmCross subscriptions stay alive as long as this
        /// provider does.
        /// </summary>
        private readonly MvxSubscriptionToken _timerTickToken;
        private readonly MvxSubscriptionToken _passcodeFlowCompletedToken;

        public event EventHandler LocationUpdated;

        public LocationProvider(IMvxMessenger messenger,
            IGeoLocationServiceAvailability geoAvailability)
        {
            Location = null;
            _messenger = messenger;
            _geoLocationServiceAvailability = geoAvailability;
            _geoLocationAvailable = geoAvailability.IsServiceEnabled();

            // The returned task is not awaited. Only the "LocationWhenInUse" permission name
            // triggers a check, and that check includes permissions.
            PermissionsHelper.PermissionGranted += (object sender, string e) =>
            {
                if (e == "LocationWhenInUse")
                {
                    HandleLocationStatusChanges(true);
                }
            };

            _timerTickToken = _messenger.Subscribe<TimerTickMessage>(OnTimerTick);
            _passcodeFlowCompletedToken = _messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted);
        }

        public float DefaultLatPosition => 57.149837f;

        public float DefaultLonPosition => 24.138765f;

        public Microsoft.Maui.Devices.Sensors.Location Location { get; private set; }

        /// <summary>
        /// Parses the stored "lat;lon" text with invariant culture, e.g. "1.5;2.25" gives (1.5,
        /// 2.25). A missing ";" or a non-number is logged and yields null, as does no stored value.
        /// </summary>
        public Microsoft.Maui.Devices.Sensors.Location SavedLocation
        {
            get
            {
                Microsoft.Maui.Devices.Sensors.Location result;
                var savedSettings = Microsoft.Maui.Storage.Preferences.Get("UserLocation", null);
                if (savedSettings != null)
                {
                    try
                    {
                        var lat = savedSettings.Split(';')[0];
                        var lon = savedSettings.Split(';')[1];

                        var parsedLat = double.Parse(lat, CultureInfo.InvariantCulture);
                        var parsedLon = double.Parse(lon, CultureInfo.InvariantCulture);

                        result = new Microsoft.Maui.Devices.Sensors.Location(parsedLat, parsedLon);
                    }
                    catch (System.Exception e)
                    {
                        Logger.Error(e);
                        result = null;
                    }
                }
                else
                {
                    return null;
                }

                return result;
            }
        }

        public Microsoft.Maui.Devices.Sensors.Location DefaultLocation => new Microsoft.Maui.Devices.Sensors.Location(DefaultLatPosition, DefaultLonPosition);

        /// <summary>
        /// The first update always saves. After that it saves only if latitude or longitude moves
        /// by more than 0.00001. For example, 10.0 to 10.000005 changes nothing and raises no
        /// event.
        /// </summary>
        public void UpdateLocation(double latitude, double longitude)
        {
            if (Location == null)
            {
                SaveToStorage(latitude, longitude);
            }
            else
            {
                if (Math.Abs(latitude - Location.Latitude) > 0.00001 ||
                    Math.Abs(longitude - Location.Longitude) > 0.00001)
                {
                    SaveToStorage(latitude, longitude);
                }
            }
        }

        /// <summary>
        /// Writes Preferences before replacing Location, then raises LocationUpdated, so handlers
        /// see the new value in both places.
        /// </summary>
        private void SaveToStorage(double latitude, double longitude)
        {
            Microsoft.Maui.Storage.Preferences.Set("UserLocation", latitude.ToString(CultureInfo.InvariantCulture) + ";" + longitude.ToString(CultureInfo.InvariantCulture));
            Location = new Microsoft.Maui.Devices.Sensors.Location(latitude, longitude);
            LocationUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ticks before app start finishes are ignored. With TimerService's one-second period, the
        /// even-counter test runs a check every two seconds, starting with counter 0.
        /// </summary>
        private async void OnTimerTick(TimerTickMessage message)
        {
            if (message.Parameter.IsAppStartFinished)
            {
                if (!_init)
                {
                    _init = true;
                    _locationPermitted = await _geoLocationServiceAvailability.ArePermissionsGranted();
                }

                // Tick checks pass false, so only the service-enabled state is polled here.
                // Permissions are re-read only through the grant event or passcode completion.
                if (message.Parameter.Counter % 2 == 0)
                {
                    await HandleLocationStatusChanges(false);
                }
            }
        }

        private async void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            await HandleLocationStatusChanges(true);
        }

        /// <summary>
        /// Flipping a flag is the same as assigning the new value, because the branch runs only
        /// when the stored and current values differ.
        /// </summary>
        private async Task HandleLocationStatusChanges(bool checkPermissions)
        {
            bool permissionChanged = false;
            bool statusChanged = false;
            if (checkPermissions)
            {
                var isAnyPermissionGranted = await _geoLocationServiceAvailability.ArePermissionsGranted();

                if (_locationPermitted != isAnyPermissionGranted)
                {
                    _locationPermitted = !_locationPermitted;
                    permissionChanged = true;
                }
            }

            if (_geoLocationAvailable != _geoLocationServiceAvailability.IsServiceEnabled())
            {
                _geoLocationAvailable = !_geoLocationAvailable;
                statusChanged = true;
            }

            if (permissionChanged || statusChanged)
            {
                // Only the property that changed is set on the message. The other is left at its
                // default.
                var res = new GeoLocationServiceStatusMessage(this);
                if (permissionChanged)
                {
                    res.PermissionGranted = _locationPermitted;
                }

                if (statusChanged)
                {
                    res.LocationServiceEnabled = _geoLocationAvailable;
                }
                _messenger.Publish(res);
            }
        }
    }
}
