/*
 * Records named app events with key/value payloads. Each public method builds a fresh parameter
 * dictionary through GetDefaultDictionary, which seeds it with the current country code. The
 * method then adds fields specific to its event and passes the result to TrackEvent, together with
 * an event name and a classification. TrackEvent is virtual: by default it writes one log line,
 * and subclasses override it to send events elsewhere. The card, authorization and country
 * services come from the MvvmCross IoC container on every call rather than being stored, so each
 * payload reflects the state at the moment the event fires. Coordinates become a city label by
 * matching fixed latitude/longitude boxes, and completed-trip events also emit a separate purchase
 * event before their own.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFenLogger;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Declares no fields, so an instance carries no state of its own: everything an event needs
    /// comes from its arguments or from services resolved at call time. Subclasses change where
    /// events go by overriding TrackEvent.
    /// </summary>
    public abstract class BaseEventTracker : IEventTracker
    {
        #region EventTracker

        public void UserCreated()
        {
            // Events without a payload still carry the country_code entry seeded by
            // GetDefaultDictionary.
            var pars = GetDefaultDictionary();
            TrackEvent("UserCreated", pars, EventClassificationEnum.Marketing);
        }

        public void AssetSelected(AssetItemViewModel asset)
        {
            // A null asset still records the event, with only the country code, so the selection
            // is counted even without details.
            if (asset == null)
            {
                TrackEvent("AssetSelected", GetDefaultDictionary(), EventClassificationEnum.Essential);
                return;
            }

            // Resolved per call rather than cached, so the default card is whichever one is
            // current when the asset is picked.
            var service = Mvx.IoCProvider.Resolve<ICreditCardService>();
            var key = GetDefaultDictionary();
            // Keys are added with Dictionary.Add, which throws on a duplicate key. The dictionary
            // already holds country_code, so no event method may add that key again.
            key.Add("af_car_model", asset.FullName);
            key.Add("af_car_type", asset.ServiceType.ToString());
            // Empty string when no default card is set; otherwise the ToString name of the card's
            // Owner value.
            key.Add("credit_card_type", service.DefaultCreditCard != null ? service.DefaultCreditCard.Owner.ToString() : string.Empty);
            // Empty when a coordinate is missing or near zero, and "unknown" when the point lies
            // outside every city box (see CoordinatesToCity).
            key.Add("af_city", CoordinatesToCity(asset.Latitude, asset.Longitude));
            key.Add("af_fuel_left", asset.FuelLevelPercentage.ToString());
            TrackEvent("AssetSelected", key, EventClassificationEnum.Essential);
        }

        public void ReservationCreated(AssetItemViewModel asset)
        {
            if (asset == null)
            {
                TrackEvent("ReservationCreated", GetDefaultDictionary(), EventClassificationEnum.Marketing);
                return;
            }

            var pars = GetDefaultDictionary();
            var paymentService = Mvx.IoCProvider.Resolve<ICreditCardService>();
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            pars.Add("af_car_model", asset.FullName);
            pars.Add("af_car_type", asset.ServiceType.ToString());
            // User type has three outcomes: "Business" for a company account, "Personal" for any
            // other signed-in user, and an empty string when CurrentUser is null. Each reservation
            // event below repeats this expression.
            pars.Add("af_user_type", authorizeService.CurrentUser != null ? (authorizeService.CurrentUser.IsCompany ? "Business" : "Personal") : string.Empty);
            pars.Add("credit_card_type", paymentService.DefaultCreditCard != null ? paymentService.DefaultCreditCard.Owner.ToString() : string.Empty);
            pars.Add("af_city", CoordinatesToCity(asset.Latitude, asset.Longitude));
            pars.Add("af_fuel_left", asset.FuelLevel.ToString());
            TrackEvent("ReservationCreated", pars, EventClassificationEnum.Marketing);
        }

        public void ReservationExtended(ReservationDto reservation)
        {
            if (reservation == null)
            {
                TrackEvent("ReservationExtended", GetDefaultDictionary(), EventClassificationEnum.Marketing);
                return;
            }

            var pars = GetDefaultDictionary();
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            pars.Add("af_car_model", reservation.FullName);
            // Car type is the fixed string "Car" for each reservation-based event, whereas
            // AssetSelected reads it from the asset's ServiceType.
            pars.Add("af_car_type", "Car");
            pars.Add("af_user_type", authorizeService.CurrentUser != null ? (authorizeService.CurrentUser.IsCompany ? "Business" : "Personal") : string.Empty);
            pars.Add("af_city", CoordinatesToCity(reservation.Latitude, reservation.Longitude));
            // FuelLevel is nullable here. A missing reading becomes an empty string instead of
            // omitting the key, so every non-null reservation sends the same key set.
            pars.Add("af_fuel_left", reservation.FuelLevel.HasValue ? reservation.FuelLevel.ToString() : string.Empty);
            TrackEvent("ReservationExtended", pars, EventClassificationEnum.Marketing);
        }

        public void ReservationCanceled(ReservationDto reservation)
        {
            if (reservation == null)
            {
                TrackEvent("ReservationCanceled", GetDefaultDictionary(), EventClassificationEnum.Marketing);
                return;
            }

            // Same payload as ReservationExtended and ReservationTripStarted; only the event name
            // differs.
            var pars = GetDefaultDictionary();
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            pars.Add("af_car_model", reservation.FullName);
            pars.Add("af_car_type", "Car");
            pars.Add("af_user_type", authorizeService.CurrentUser != null ? (authorizeService.CurrentUser.IsCompany ? "Business" : "Personal") : string.Empty);
            pars.Add("af_city", CoordinatesToCity(reservation.Latitude, reservation.Longitude));
            pars.Add("af_fuel_left", reservation.FuelLevel.HasValue ? reservation.FuelLevel.ToString() : string.Empty);
            TrackEvent("ReservationCanceled", pars, EventClassificationEnum.Marketing);
        }

        public void ReservationTripStarted(ReservationDto reservation)
        {
            if (reservation == null)
            {
                TrackEvent("ReservationTripStarted", GetDefaultDictionary(), EventClassificationEnum.Marketing);
                return;
            }

            var pars = GetDefaultDictionary();
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            pars.Add("af_car_model", reservation.FullName);
            pars.Add("af_car_type", "Car");
            pars.Add("af_user_type", authorizeService.CurrentUser != null ? (authorizeService.CurrentUser.IsCompany ? "Business" : "Personal") : string.Empty);
            pars.Add("af_city", CoordinatesToCity(reservation.Latitude, reservation.Longitude));
            pars.Add("af_fuel_left", reservation.FuelLevel.HasValue ? reservation.FuelLevel.ToString() : string.Empty);
            TrackEvent("ReservationTripStarted", pars, EventClassificationEnum.Marketing);
        }


        public void ReservationCompleted(ReservationHistoryDto reservation)
        {
            if (reservation == null)
            {
                TrackEvent("ReservationCompleted", GetDefaultDictionary(), EventClassificationEnum.Marketing);
                return;
            }

            var key = GetDefaultDictionary();
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            // A missing total becomes 0m. Revenue is stored as a boxed decimal, not a string, so a
            // TrackEvent override receives a numeric value.
            key.Add("af_revenue", reservation.TotalPriceWithVAT.GetValueOrDefault());
            key.Add("af_currency", "EUR");
            // Duration is a TimeSpan, and TotalMinutes keeps fractions: 1 h 30 min 30 s gives
            // 90.5, formatted with the current culture.
            key.Add("af_trip_duration", reservation.Duration.TotalMinutes.ToString());
            key.Add("af_trip_distance", reservation.Distance.ToString());
            // The city comes from the trip's end coordinates, not its start.
            key.Add("af_city", CoordinatesToCity(reservation.LatitudeTo, reservation.LongitudeTo));
            key.Add("af_user_type", authorizeService.CurrentUser != null ? (authorizeService.CurrentUser.IsCompany ? "Business" : "Personal") : string.Empty);
            key.Add("af_car_model", reservation.FullName);
            key.Add("af_car_type", "Car");
            // The same EUR amount is sent under two key pairs, af_revenue/af_currency and
            // value/currency.
            key.Add("currency", "EUR");
            key.Add("value", reservation.TotalPriceWithVAT.GetValueOrDefault());
            // Emits the separate "purchase" event first, so listeners see the purchase before
            // ReservationCompleted itself.
            LogPurchaseEvent("ReservationCompleted", reservation.TotalPriceWithVAT.GetValueOrDefault());
            TrackEvent("ReservationCompleted", key, EventClassificationEnum.Marketing);
        }

        public void FirstTripCompleted(ReservationHistoryDto reservation)
        {
            if (reservation == null)
            {
                TrackEvent("FirstTripCompleted", GetDefaultDictionary(), EventClassificationEnum.Marketing);
                return;
            }

            var key = GetDefaultDictionary();
            var authorizeService = Mvx.IoCProvider.Resolve<IAuthorizeService>();
            key.Add("af_revenue", reservation.TotalPriceWithVAT.GetValueOrDefault());
            key.Add("af_currency", "EUR");
            key.Add("af_trip_duration", reservation.Duration.TotalMinutes.ToString());
            key.Add("af_trip_distance", reservation.Distance.ToString());
            key.Add("af_city", CoordinatesToCity(reservation.LatitudeTo, reservation.LongitudeTo));
            key.Add("af_user_type", authorizeService.CurrentUser != null ? (authorizeService.CurrentUser.IsCompany ? "Business" : "Personal") : string.Empty);
            key.Add("af_car_model", reservation.FullName);
            key.Add("af_car_type", "Car");
            key.Add("currency", "EUR");
            key.Add("value", reservation.TotalPriceWithVAT.GetValueOrDefault());
            // Adds the end address and reservation id on top of the ReservationCompleted payload;
            // the purchase event's item_name tells the two sources apart.
            key.Add("af_finish_location", reservation.EndAddress);
            key.Add("reservation_ID", reservation.Id.ToString());
            LogPurchaseEvent("FirstTripCompleted", reservation.TotalPriceWithVAT.GetValueOrDefault());
            TrackEvent("FirstTripCompleted", key, EventClassificationEnum.Marketing);
        }

        /// <summary>
        /// Carries no trip data, unlike FirstTripCompleted, which receives the finished
        /// reservation.
        /// </summary>
        public void FirstTripStarted()
        {
            var pars = GetDefaultDictionary();
            TrackEvent("FirstTripStarted", pars, EventClassificationEnum.Marketing);
        }

        public void TripFeedbackStarRating(ReservationHistoryDto reservation, int? rating, string category = "")
        {
            // Built before the null check so the null path can reuse it. With a null reservation,
            // the rating and category are not sent.
            var key = GetDefaultDictionary();
            if (reservation == null)
            {
                TrackEvent("TripFeedbackStarRating", key, EventClassificationEnum.Essential);
                return;
            }

            // A null rating is reported as "0": rating null gives "0", and rating 4 gives "4".
            key.Add("rating", rating.GetValueOrDefault().ToString());
            key.Add("currency", "EUR");
            key.Add("city", CoordinatesToCity(reservation.LatitudeTo, reservation.LongitudeTo));
            key.Add("car_model", reservation.FullName);
            key.Add("car_type", "Car");
            // An empty string when the caller omits the category.
            key.Add("feedback_category", category);
            TrackEvent("TripFeedbackStarRating", key, EventClassificationEnum.Essential);
        }

        /// <summary>
        /// Each parameterless event from here on sends only the country code; the events differ
        /// only in name and classification.
        /// </summary>
        public void LoggedIn()
        {
            TrackEvent("LoggedIn", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void LoggedOut()
        {
            TrackEvent("LoggedOut", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void AccountSwitched()
        {
            TrackEvent("AccountSwitched", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void BiometricsEnabled()
        {
            TrackEvent("BiometricsEnabled", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void IdentityStarted()
        {
            TrackEvent("IdentityStarted", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void IdentityVerificationStarted()
        {
            TrackEvent("IdentityVerificationStarted", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void WalletTopUpSuccess(decimal amount, string source, int bonus)
        {
            var pars = GetDefaultDictionary();
            // Amount and bonus are added as a boxed decimal and int, not strings, so the base log
            // line shows them with their default ToString formatting.
            pars.Add("amount", amount);
            pars.Add("source", source);
            pars.Add("bonus", bonus);
            TrackEvent("WalletTopUpSuccess", pars, EventClassificationEnum.Marketing);
        }

        public void MenuTripListOpened()
        {
            TrackEvent("MenuTripListOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void FaceCheckStarted()
        {
            TrackEvent("FaceCheckStarted", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void DiscountAdded()
        {
            TrackEvent("DiscountAdded", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void NewsOpened()
        {
            TrackEvent("NewsOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void NotificationOpened()
        {
            TrackEvent("NotificationOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void NotificationNewsOpened()
        {
            TrackEvent("NotificationNewsOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void FilterOpened()
        {
            TrackEvent("FilterOpened", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void FilterSelected()
        {
            TrackEvent("FilterSelected", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void RadarOpened()
        {
            TrackEvent("RadarOpened", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void RadarEnabled()
        {
            TrackEvent("RadarEnabled", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }


        /// <summary>
        /// Both coordinates are optional. When either is omitted, location is an empty string
        /// rather than an absent key.
        /// </summary>
        public void ShortRadarEnabled(double? latitude = null, double? longitude = null)
        {
            var pars = GetDefaultDictionary();
            pars.Add("location", CoordinatesToCity(latitude, longitude));
            TrackEvent("ShortRadarEnabled", pars, EventClassificationEnum.Statistics);
        }

        public void ShortRadarToastShown(double? latitude = null, double? longitude = null)
        {
            var pars = GetDefaultDictionary();
            pars.Add("location", CoordinatesToCity(latitude, longitude));
            TrackEvent("ShortRadarToastShown", pars, EventClassificationEnum.Statistics);
        }

        public void ShortRadarStopPushReceived(double? latitude = null, double? longitude = null)
        {
            var pars = GetDefaultDictionary();
            pars.Add("location", CoordinatesToCity(latitude, longitude));
            TrackEvent("ShortRadarStopPushReceived", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationViewed(double? latitude = null, double? longitude = null)
        {
            var pars = GetDefaultDictionary();
            pars.Add("location", CoordinatesToCity(latitude, longitude));
            TrackEvent("PriceEstimationViewed", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationIconViewed(double? latitude = null, double? longitude = null)
        {
            var pars = GetDefaultDictionary();
            pars.Add("location", CoordinatesToCity(latitude, longitude));
            TrackEvent("PriceEstimationIconViewed", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationDestinationEntered()
        {
            var pars = GetDefaultDictionary();
            TrackEvent("PriceEstimationDestinationEntered", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimated()
        {
            var pars = GetDefaultDictionary();
            TrackEvent("PriceEstimated", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationDiscountThresholdReached(int packageKm, int packageMin, double price)
        {
            var pars = GetDefaultDictionary();

            // Km and minutes are ints, so plain ToString suffices. The price uses InvariantCulture
            // so it always has a dot separator: 12.5 becomes "12.5" even where the device locale
            // would print "12,5".
            pars.Add("packageKm", packageKm.ToString());
            pars.Add("packageMin", packageMin.ToString());
            pars.Add("price", price.ToString(CultureInfo.InvariantCulture));
            TrackEvent("PriceEstimationDiscountThresholdReached", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationCustomPackageSelected(int packageKm, int packageMin, double price)
        {
            var pars = GetDefaultDictionary();

            pars.Add("packageKm", packageKm.ToString());
            pars.Add("packageMin", packageMin.ToString());
            pars.Add("price", price.ToString(CultureInfo.InvariantCulture));
            TrackEvent("PriceEstimationCustomPackageSelected", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationCustomPackageEdited(int newPackageKm, int newPackageMin, double newPrice)
        {
            var pars = GetDefaultDictionary();

            // Sends the same three values as the package events, under keys prefixed with new.
            pars.Add("newPackageKm", newPackageKm.ToString());
            pars.Add("newPackageMin", newPackageMin.ToString());
            pars.Add("newPrice", newPrice.ToString(CultureInfo.InvariantCulture));
            TrackEvent("PriceEstimationCustomPackageEdited", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationPayAsYouGoReserved(int estimatedKm, int estimatedMin, double estimatedPrice)
        {
            var pars = GetDefaultDictionary();

            // Keys are prefixed with estimated instead of package, and the values are formatted
            // the same way as in the package events.
            pars.Add("estimatedKm", estimatedKm.ToString());
            pars.Add("estimatedMin", estimatedMin.ToString());
            pars.Add("estimatedPrice", estimatedPrice.ToString(CultureInfo.InvariantCulture));
            TrackEvent("PriceEstimationPayAsYouGoReserved", pars, EventClassificationEnum.Statistics);
        }

        public void PriceEstimationPackageReserved(int packageKm, int packageMin, double price)
        {
            var pars = GetDefaultDictionary();
            pars.Add("packageKm", packageKm.ToString());
            pars.Add("packageMin", packageMin.ToString());
            pars.Add("price", price.ToString(CultureInfo.InvariantCulture));
            TrackEvent("PriceEstimationPackageReserved", pars, EventClassificationEnum.Statistics);
        }

        /// <summary>
        /// Follows the same optional-coordinate pattern as the short-radar events, classified
        /// Statistics.
        /// </summary>
        public void CarReservedFromPush(double? latitude = null, double? longitude = null)
        {
            var pars = GetDefaultDictionary();
            pars.Add("location", CoordinatesToCity(latitude, longitude));
            TrackEvent("CarReservedFromPush", pars, EventClassificationEnum.Statistics);
        }

        public void HelpFaqOpened()
        {
            TrackEvent("HelpFaqOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void HelpMessengerOpened()
        {
            TrackEvent("HelpMessengerOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void HelpCallClicked()
        {
            TrackEvent("HelpCallClicked", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void ProfileEmailChanged()
        {
            TrackEvent("ProfileEmailChanged", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void MenuTripOpened()
        {
            TrackEvent("MenuTripOpened", GetDefaultDictionary(), EventClassificationEnum.Statistics);
        }

        public void MenuGiftOpened()
        {
            TrackEvent("MenuGiftOpened", GetDefaultDictionary(), EventClassificationEnum.Statistics);
        }

        public void MenuAboutOpened()
        {
            TrackEvent("MenuAboutOpened", GetDefaultDictionary(), EventClassificationEnum.Statistics);
        }

        public void FuelPinOpened()
        {
            TrackEvent("FuelPinOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void ReferralOpened()
        {
            TrackEvent("ReferralOpened", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void ReferralShared()
        {
            TrackEvent("ReferralShared", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void CarDeliveryUrlOpened()
        {
            TrackEvent("CarDeliveryUrlOpened", GetDefaultDictionary(), EventClassificationEnum.Statistics);
        }

        public void DeleteAccountInfoOpened()
        {
            TrackEvent("DeleteAccountInfoOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void MyBeeAddOpened()
        {
            TrackEvent("MyBeeAddOpened", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void AssetPinSelected()
        {
            TrackEvent("AssetPinSelected", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void AssetNearbyItemSelected()
        {
            TrackEvent("AssetNearbyItemSelected", GetDefaultDictionary(), EventClassificationEnum.Marketing);
        }

        public void NearbyDrawerExpanded()
        {
            TrackEvent("NearbyDrawerExpanded", GetDefaultDictionary(), EventClassificationEnum.Statistics);
        }

        public void DownloadInvoice()
        {
            TrackEvent("DownloadInvoice", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void CustomPricingPackageOpened()
        {
            TrackEvent("CustomPricingPackageOpened", GetDefaultDictionary(), EventClassificationEnum.Statistics);
        }

        public void RetryUnlockFromReservation()
        {
            TrackEvent("RetryUnlockFromReservation", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void RetryUnlockFromHelp()
        {
            TrackEvent("RetryUnlockFromHelp", GetDefaultDictionary(), EventClassificationEnum.Essential);
        }

        public void LastStoryPageSeen(int id)
        {
            var pars = GetDefaultDictionary();
            // The id is boxed as an int under "id". The StoryType overload below sends its value
            // as a string under "type", and both overloads share the event name.
            pars.Add("id", id);
            TrackEvent("LastStoryPageSeen", pars, EventClassificationEnum.Essential);
        }

        public void LastStoryPageSeen(StoryType type)
        {
            var pars = GetDefaultDictionary();
            pars.Add("type", type.ToString());
            TrackEvent("LastStoryPageSeen", pars, EventClassificationEnum.Essential);
        }

        public void StoryOpened(StoryCaller from, StoriesViewModel.NavParam storiesNavParam)
        {
            var pars = GetDefaultDictionary();
            pars.Add("from", from.ToString());
            // The id wins when both id and type are set. When neither is set, only the from entry
            // is sent.
            if (storiesNavParam.IsStoryIdSet)
            {
                pars.Add("id", storiesNavParam.Id);
            }
            else if (storiesNavParam.IsStoryTypeSet)
            {
                pars.Add("type", storiesNavParam.StoryType.ToString());
            }
            TrackEvent("StoryOpened", pars, EventClassificationEnum.Essential);
        }
        #endregion

        #region Utils
        /// <summary>
        /// The default output is a single Logger.Info line: "EVENT", the classification name in
        /// parentheses, the event name, then the parameters as joined by
        /// ParameterDictionaryToString. Each event method calls this once, except the two
        /// completed-trip methods, which call it twice via LogPurchaseEvent.
        /// </summary>
        protected virtual void TrackEvent(string name, Dictionary<string, object> parameters, EventClassificationEnum classification)
        {
            Logger.Info($"EVENT ({classification}): {name} {ParameterDictionaryToString(parameters)}");
        }

        /// <summary>
        /// The parameter is nullable, but both callers pass GetValueOrDefault results, so it is
        /// never null from inside this class. item_name records which event produced the purchase.
        /// </summary>
        private void LogPurchaseEvent(string itemName, decimal? reservationPriceWithVAT)
        {
            var pars = GetDefaultDictionary();
            pars.Add("currency", "EUR");
            pars.Add("value", reservationPriceWithVAT);
            pars.Add("item_name", itemName);
            TrackEvent("purchase", pars, EventClassificationEnum.Marketing);
        }

        private Dictionary<string, object> GetDefaultDictionary()
        {
            // Resolved on every call, so the code reflects the country selected when the event
            // fires. Every event dictionary starts with this single entry.
            var countryManager = Mvx.IoCProvider.Resolve<ICountryManager>();
            return new Dictionary<string, object>
            {
                {"country_code", countryManager.CurrentCountry.ToString()}
            };
        }

        private string ParameterDictionaryToString(Dictionary<string, object> parameters)
        {
            string result = string.Empty;
            // Null or empty input yields an empty string rather than throwing.
            if (parameters != null && parameters.Count > 0)
            {
                // Each pair becomes key=value and the pairs are joined by semicolons, in
                // dictionary enumeration order. For example, a=1 and b=null give "a=1;b=", because
                // the null value's ?.ToString() is null and concatenation treats it as empty.
                result = string.Join(";", parameters.Select(x => x.Key + "=" + x.Value?.ToString()).ToArray());
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Returns one of three kinds of label: an empty string, a city name, or "unknown".
        /// </summary>
        private string CoordinatesToCity(double? lat, double? lon)
        {
            // Missing coordinates give an empty string, which differs from the "unknown" returned
            // for real coordinates outside every box.
            if (!lat.HasValue || !lon.HasValue)
                return string.Empty;
            // A coordinate within 0.00001 of zero counts as missing, so (0, 25.28) gives an empty
            // string rather than a lookup.
            if (Math.Abs(lat.Value) < 0.00001 || Math.Abs(lon.Value) < 0.00001)
                return string.Empty;

            // Each entry is a box: From/To bound latitude and FromLon/ToLon bound longitude, all
            // compared strictly, so a point exactly on an edge matches nothing. The table is
            // rebuilt on every call. For example, (54.68, 25.28) fails Kaunas because 25.28 >
            // 24.247523, but lies inside Vilnius on both axes, giving "Vilnius". A point inside
            // more than one box gets the first match in enumeration order, and no match gives
            // "unknown".
            return new Dictionary<string, (double From, double To, double FromLon, double ToLon)>
            {
                { "Kaunas",(54.60464,55.072817, 23.390017, 24.247523) },
                { "Vilnius",(54.465591,54.954301, 24.678507, 25.640453) },
                { "Klaipeda",(55.341966,56.143713, 20.944797, 21.529076) },
                { "Riga",(56.710363, 57.149132, 23.837607, 24.671272) },
                { "Tallin", (59.173628,59.562526, 24.436003, 25.222615) },
                { "Liepaja", (56.319583,56.597303, 20.894779, 21.37981) },
                { "Tartu", (58.228596,58.497218, 26.568143, 26.833181) },
                { "Parno", (58.23726, 58.53726, 24.347351, 24.647351) },
                { "Kuressaare", (58.104951, 58.404951, 22.341898, 22.641898) },
                { "Jelgava", (56.599348, 56.684752, 23.623023, 23.857616) },
                { "Alytus", (54.364923, 54.440015, 23.932751, 24.107502) },
                { "Sigulda", (57.129955, 57.188867, 24.760091, 24.932999) },
                { "Ogre", (56.782556, 56.838468, 24.546898, 24.682339) },
                { "Ventspils", (57.327731, 57.471661, 21.466406, 21.727005) },
            }
            .Where(a => (lat > a.Value.From) && (lat < a.Value.To) && (lon > a.Value.FromLon) && (lon < a.Value.ToLon))
            .Select(a => a.Key)
            .FirstOrDefault() ?? "unknown";
        }

    }
}
