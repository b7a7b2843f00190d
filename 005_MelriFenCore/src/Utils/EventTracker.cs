using MelriFen.Api.Dto;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Each event is tracked only when its category is allowed by the user's consent.
    /// </summary>
    public enum EventClassificationEnum
    {
        /// <summary>
        /// You need to register Essential events even when user declines producn
        /// for Essential cookies in order to track App / Backend / 3rdParty Errors
        /// and fix possible automation (FE - BE) problems caused by App update.
        /// </summary>
        Essential,

        /// <summary>
        /// Register such events only when user agrees for Marketing Services.
        /// Marketing Intention of such events are remarketing, marketing optimization, creating user segments, contextual and etc. ads.
        /// </summary>
        Marketing,

        /// <summary>
        /// Use this event categorie for notifiying that such events are intended for UX optimization, statistical reporting and similar analytics.
        /// </summary>
        Statistics
    }

    /// <summary>
    /// Analytics events grouped by app flow; each event belongs to one EventClassificationEnum
    /// category.
    /// </summary>
    public interface IEventTracker
    {
        #region USER

        void UserCreated();

        #endregion USER

        #region RESERVATION_FLOW

        void AssetSelected(AssetItemViewModel asset);

        void ReservationCreated(AssetItemViewModel asset);

        void ReservationExtended(ReservationDto reservation);

        void ReservationCanceled(ReservationDto reservation);

        void ReservationTripStarted(ReservationDto reservation);

        void ReservationCompleted(ReservationHistoryDto reservation);

        #endregion RESERVATION_FLOW

        #region TRIP_FLOW

        void FirstTripCompleted(ReservationHistoryDto reservation);

        void FirstTripStarted();

        /// <summary>
        /// category defaults to empty; rating may be null when no stars were chosen.
        /// </summary>
        void TripFeedbackStarRating(ReservationHistoryDto reservation, int? rating, string category = "");

        #endregion TRIP_FLOW

        #region PROFILE_FLOW

        void LoggedIn();

        void LoggedOut();

        void AccountSwitched();

        void BiometricsEnabled();

        #endregion PROFILE_FLOW

        #region IDENTITY_FLOW

        /// <summary>
        /// Triggered on first open of Verification page (guest / validating user)
        /// </summary>
        void IdentityStarted();

        /// <summary>
        /// Triggered on first open of Verification page (Fully verified user)
        /// </summary>
        void IdentityVerificationStarted();

        void WalletTopUpSuccess(decimal amount, string source, int bonus);

        void MenuTripListOpened();

        /// <summary>
        /// Triggered on first open of Verification page with FaceCheck (Fully verified user with FaceCheck required)
        /// </summary>
        void FaceCheckStarted();

        void DiscountAdded();

        #endregion IDENTITY_FLOW

        #region NEWS_FLOW

        void NewsOpened();

        void NotificationOpened();

        void NotificationNewsOpened();

        #endregion NEWS_FLOW

        #region MAIN_FLOW

        void FilterOpened();

        void FilterSelected();

        void RadarOpened();

        void RadarEnabled();

        #endregion MAIN_FLOW

        #region SHORT_RADAR_FLOW

        /// <summary>
        /// Coordinates are optional and may be null when location is unavailable.
        /// </summary>
        void ShortRadarEnabled(double? latitude = null, double? longitude = null);

        void ShortRadarToastShown(double? latitude = null, double? longitude = null);

        void ShortRadarStopPushReceived(double? latitude = null, double? longitude = null);

        void CarReservedFromPush(double? latitude = null, double? longitude = null);

        void PriceEstimationViewed(double? latitude = null, double? longitude = null);

        void PriceEstimationIconViewed(
            double? latitude = null,
            double? longitude = null);

        void PriceEstimationDestinationEntered();

        void PriceEstimated();

        /// <summary>
        /// Package values are whole kilometres and minutes; price is a plain double with no
        /// currency attached.
        /// </summary>
        void PriceEstimationDiscountThresholdReached(int packageKm, int packageMin, double price);

        void PriceEstimationCustomPackageSelected(int packageKm, int packageMin, double price);

        /// <summary>
        /// Carries the values after the edit, not the previous ones.
        /// </summary>
        void PriceEstimationCustomPackageEdited(int newPackageKm, int newPackageMin, double newPrice);

        void PriceEstimationPayAsYouGoReserved(int estimatedKm, int estimatedMin, double estimatedPrice);

        void PriceEstimationPackageReserved(int packageKm, int packageMin, double price);

        #endregion SHORT_RADAR_FLOW

        #region SETTINGS_FLOW

        void HelpFaqOpened();

        void HelpMessengerOpened();

        void HelpCallClicked();

        #endregion SETTINGS_FLOW

        #region PROFILE_FLOW

        void ProfileEmailChanged();

        void MenuTripOpened();

        void MenuGiftOpened();

        void MenuAboutOpened();

        #endregion PROFILE_FLOW

        #region REFERRAL_FLOW

        void ReferralOpened();

        void ReferralShared();

        #endregion REFERRAL_FLOW

        #region CAR_DELIVERY_FLOW

        void CarDeliveryUrlOpened();

        #endregion CAR_DELIVERY_FLOW

        #region ACCOUNT_DELETE_FLOW

        void DeleteAccountInfoOpened();
        #endregion

        void FuelPinOpened();

        void MyBeeAddOpened();

        void AssetPinSelected();

        void AssetNearbyItemSelected();

        void NearbyDrawerExpanded();

        void DownloadInvoice();

        void CustomPricingPackageOpened();

        void RetryUnlockFromReservation();

        void RetryUnlockFromHelp();

        /// <summary>
        /// Two overloads identify a story either by its numeric id or by its StoryType.
        /// </summary>
        void LastStoryPageSeen(int id);
        void LastStoryPageSeen(Enum.StoryType type);

        void StoryOpened(Enum.StoryCaller from, StoriesViewModel.NavParam storiesNavParam);
    }
}
