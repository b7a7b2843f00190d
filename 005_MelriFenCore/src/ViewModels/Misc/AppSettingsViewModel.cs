/*
 * Holds server-provided application settings as read-only properties on a view model that
 * registers itself as the static Instance when constructed. Until ApplyData runs, IsNotApplied is
 * true and every property keeps its default value. ApplyData copies each field from an
 * AppSettingsDto and decodes the contract header value from Base64. It then clears IsNotApplied
 * and raises change notifications for all properties, so bound views refresh at once.
 */
using MelriFen.Api.Dto;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelriFen.Core.ViewModels.Misc
{
    public class AppSettingsViewModel : MvxViewModel
    {
        /// <summary>
        /// Lets callers tell default values apart from applied ones; it turns false only at the end
        /// of a fully completed ApplyData.
        /// </summary>
        public bool IsNotApplied { get; private set; }

        /// <summary>
        /// Each constructor call replaces it, so it points at the most recently created instance
        /// and is null before the first one.
        /// </summary>
        public static AppSettingsViewModel Instance { get; private set; }

        public AppSettingsViewModel()
        {
            Instance = this;
            IsNotApplied = true;
        }

        public bool ShowDriverLicense { get; private set; }
        public string GiftShopUrl { get; private set; }
        public double MaxRegistrationTimeInMinutes { get; private set; }
        public int CacheVersion { get; private set; }
        public bool ShowCarDelivery { get; private set; }
        public string CarDeliveryUrl { get; private set; }
        public bool ShowCarpool { get; private set; }
        public bool ShowLoyaltyProgram { get; private set; }
        public bool ShowMyBeeAdd { get; private set; }
        public string MyBeeAddUrl { get; private set; }
        public string CashbackRulesUrlENLang { get; private set; }
        public string CashbackRulesUrlMainLang { get; private set; }
        public double MaxFootNavigationDistanceMeters { get; private set; }
        public string DiscountRulesUrlENLang { get; private set; }
        public string DiscountRulesUrlMainLang { get; private set; }
        public decimal ParkingFeeMin { get; private set; }
        public decimal ParkingFeeMax { get; private set; }
        public decimal CountryChangeFeeMin { get; private set; }
        public decimal CountryChangeFeeMax { get; private set; }
        public string MelriFenSebAppRedirectUrl { get; private set; }
        public string AppContractHeaderValue { get; private set; }
        public bool ShowMonthlySubscriptions { get; private set; }
        public string MonthlySubscriptionPurchasePageUrl { get; private set; }
        public int ForgotBelongingsShowToastHours { get; private set; }
        public int RadarDurationMinutes { get; private set; }
        public int BelongingsRadarDurationMinutes { get; private set; }
        public int ForgotBelongingsAvailabilityHours { get; private set; }
        public int ForgotBelongingsMaxTripTimeMinutes { get; private set; }
        public string VignetteUrl { get; private set; }
        public string DriverLicenceNumberHelpParameterizedUrl { get; private set; }
        /// <summary>
        /// Unlike the properties above, these three have public setters and can be changed outside
        /// ApplyData.
        /// </summary>
        public List<CityDto> CitiesToShow { get; set; }
        public string DamageReportHelpUrl { get; set; }
        public bool IsAgeRestrictionEnabled { get; set; }

        /// <summary>
        /// The dto must not be null, since its members are read directly. CitiesToShow receives the
        /// same list reference the dto holds.
        /// </summary>
        public void ApplyData(AppSettingsDto appSettingsDto)
        {
            GiftShopUrl = appSettingsDto.GiftShopUrl;
            ShowDriverLicense = appSettingsDto.ShowDriverLicense;
            MaxRegistrationTimeInMinutes = appSettingsDto.MaxRegistrationTimeInMinutes;
            CacheVersion = appSettingsDto.CacheVersion;
            ShowCarDelivery = appSettingsDto.ShowCarDelivery;
            CarDeliveryUrl = appSettingsDto.CarDeliveryUrl;
            ShowCarpool = appSettingsDto.ShowCarpool;
            ShowLoyaltyProgram = appSettingsDto.ShowLoyaltyProgram;
            ShowMyBeeAdd = appSettingsDto.ShowMyBeeAdd;
            MyBeeAddUrl = appSettingsDto.MyBeeAddUrl;
            CashbackRulesUrlENLang = appSettingsDto.CashbackRulesUrlENLang;
            CashbackRulesUrlMainLang = appSettingsDto.CashbackRulesUrlMainLang;
            MaxFootNavigationDistanceMeters = appSettingsDto.MaxFootNavigationDistanceMeters;
            DiscountRulesUrlENLang = appSettingsDto.DiscountRulesUrlENLang;
            DiscountRulesUrlMainLang = appSettingsDto.DiscountRulesUrlMainLang;
            ParkingFeeMin = appSettingsDto.ParkingFeeMin;
            ParkingFeeMax = appSettingsDto.ParkingFeeMax;
            CountryChangeFeeMin = appSettingsDto.CountryChangeFeeMin;
            CountryChangeFeeMax = appSettingsDto.CountryChangeFeeMax;
            MelriFenSebAppRedirectUrl = appSettingsDto.MelriFenSebAppRedirectUrl;
            // The DTO carries this header as Base64 text; it is turned into bytes and read as
            // UTF-8, e.g. "SGk=" becomes "Hi". Null or invalid Base64 throws here, skipping the
            // remaining assignments and leaving IsNotApplied true.
            AppContractHeaderValue = Encoding.UTF8.GetString(Convert.FromBase64String(appSettingsDto.AppContractHeaderValue));
            ShowMonthlySubscriptions = appSettingsDto.ShowMonthlySubscriptions;
            MonthlySubscriptionPurchasePageUrl = appSettingsDto.MonthlySubscriptionPurchasePageUrl;
            RadarDurationMinutes = appSettingsDto.RadarDurationMinutes;
            BelongingsRadarDurationMinutes = appSettingsDto.BelongingsRadarDurationMinutes;
            ForgotBelongingsShowToastHours = appSettingsDto.ForgotBelongingsShowToastHours;
            ForgotBelongingsAvailabilityHours = appSettingsDto.ForgotBelongingsAvailabilityHours;
            ForgotBelongingsMaxTripTimeMinutes = appSettingsDto.ForgotBelongingsMaxTripTimeMinutes;
            VignetteUrl = appSettingsDto.VignetteUrl;
            DriverLicenceNumberHelpParameterizedUrl = appSettingsDto.DriverLicenceNumberHelpParameterizedUrl;
            CitiesToShow = appSettingsDto.CitiesToShow;
            DamageReportHelpUrl = appSettingsDto.DamageReportHelpUrl;
            IsAgeRestrictionEnabled = appSettingsDto.IsAgeRestrictionEnabled;

            // Cleared only after every assignment has succeeded, so a true value still means the
            // settings are incomplete.
            IsNotApplied = false;
            // The private setters raise no notifications themselves, so one call for all
            // properties is needed to update bindings.
            this.RaiseAllPropertiesChanged();
        }
    }
}
