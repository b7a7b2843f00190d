/*
 * Holds app-wide settings that Json.NET reads from one JSON object. Each property is bound to a
 * key by its JsonProperty attribute, not by its own name. The class has no logic and only carries
 * values, so every rule about them lives with the code that reads it. Keys absent from the JSON
 * leave the property at its default: flags read false, numbers zero, and strings and the city list
 * null.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class AppSettingsDto
    {
        /// <summary>
        /// Declared as decimal, so the value keeps the exact decimal digits that were sent; its
        /// unit is not fixed here.
        /// </summary>
        [JsonProperty("FUEL_REFILL_DISCOUNT_SIZE")]
        public decimal FuelRefillDiscountSize { get; set; }

        [JsonProperty("SHOW_CARS")]
        public bool ShowCars { get; set; }

        [JsonProperty("SHOW_WALLET")]
        public bool ShowWallet { get; set; }

        [JsonProperty("SHOW_CARGO")]
        public bool ShowCargo { get; set; }

        [JsonProperty("SHOW_ELECTRIC_CARS")]
        public bool ShowElectricCars { get; set; }

        [JsonProperty("SHOW_ELECTRIC_CARGO")]
        public bool ShowElectricCargo { get; set; }

        [JsonProperty("SHOW_RADAR")]
        public bool ShowRadar { get; set; }

        [JsonProperty("SHOW_FILTER")]
        public bool ShowFilter { get; set; }

        [JsonProperty("SHOW_DRIVER_LICENSE")]
        public bool ShowDriverLicense { get; set; }

        [JsonProperty("SHOW_HELP_PHONE")]
        public bool ShowHelpPhone { get; set; }

        [JsonProperty("SHOW_HELP_EMAIL")]
        public bool ShowHelpEmail { get; set; }

        [JsonProperty("SHOW_HELP_MESSENGER")]
        public bool ShowHelpMessenger { get; set; }

        [JsonProperty("SHOW_QR_CODE_BUTTON")]
        public bool ShowQrCodeButton { get; set; }

        [JsonProperty("SHOW_FUEL_CARD_PIN_CODES_APP")]
        public bool ShowFuelCardPinCodesInApp { get; set; }

        /// <summary>
        /// The key and the property name differ here and at several other settings. Renaming the
        /// property is harmless, but the attribute string must keep the server's spelling letter
        /// for letter.
        /// </summary>
        [JsonProperty("SHOW_PREMIUM_PLAN_IN_APP")]
        public bool ShowPremiumSubscription { get; set; }

        [JsonProperty("GIFT_SHOP_URL")]
        public string GiftShopUrl { get; set; }

        /// <summary>
        /// A double, so fractional minutes are accepted; a missing key yields 0.
        /// </summary>
        [JsonProperty("MAX_REGISTRATION_TIME_MINUTES")]
        public double MaxRegistrationTimeInMinutes { get; set; }

        [JsonProperty("USE_3DS")]
        public bool Use3DSecurity { get; set; }

        /// <summary>
        /// A plain int. Nothing in this class compares it, so its meaning comes entirely from the
        /// code that reads it.
        /// </summary>
        [JsonProperty("CACHE_VERSION")]
        public int CacheVersion { get; set; }

        [JsonProperty("PASS_CODE_TIMEOUT_SECONDS")]
        public int PasscodeTimeoutSeconds { get; set; }

        [JsonProperty("PAYMENT_PROVIDER")]
        public string PaymentProvider { get; set; }

        [JsonProperty("SHOW_MYBEE_INTERCOM")]
        public bool ShowIntercomChat { get; set; }

        [JsonProperty("USE_PACKAGE_PRICING")]
        public bool UsePackagePricing { get; set; }

        [JsonProperty("SHOW_CAR_DELIVERY")]
        public bool ShowCarDelivery { get; set; }

        [JsonProperty("CAR_DELIVERY_URL")]
        public string CarDeliveryUrl { get; set; }

        [JsonProperty("SHOW_CARPOOLING")]
        public bool ShowCarpool { get; set; }

        [JsonProperty("SHOW_LOYALTY_PROGRAM")]
        public bool ShowLoyaltyProgram { get; set; }

        [JsonProperty("SHOW_MYBEE_ADD")]
        public bool ShowMyBeeAdd { get; set; }

        [JsonProperty("MYBEE_ADD_URL")]
        public string MyBeeAddUrl { get; set; }

        [JsonProperty("CASHBACK_RULES_EN_LANGUAGE")]
        public string CashbackRulesUrlENLang { get; set; }

        [JsonProperty("CASHBACK_RULES_MAIN_LANGUAGE")]
        public string CashbackRulesUrlMainLang { get; set; }

        [JsonProperty("MAX_FOOT_NAVIGATION_DISTANCE_METERS")]
        public double MaxFootNavigationDistanceMeters { get; set; }

        [JsonProperty("DISCOUNT_RULES_EN_LANGUAGE")]
        public string DiscountRulesUrlENLang { get; set; }

        [JsonProperty("DISCOUNT_RULES_MAIN_LANGUAGE")]
        public string DiscountRulesUrlMainLang { get; set; }

        /// <summary>
        /// The min and max arrive as two independent values, and nothing here ties one to the
        /// other. The same holds for the country change fee pair below.
        /// </summary>
        [JsonProperty("PARKING_FEE_MIN")]
        public decimal ParkingFeeMin { get; set; }

        [JsonProperty("PARKING_FEE_MAX")]
        public decimal ParkingFeeMax { get; set; }

        [JsonProperty("COUNTRY_CHANGE_FEE_MIN")]
        public decimal CountryChangeFeeMin { get; set; }

        [JsonProperty("COUNTRY_CHANGE_FEE_MAX")]
        public decimal CountryChangeFeeMax { get; set; }

        /// <summary>
        /// The attribute string is the wire key and must stay exactly as written, even where it
        /// differs from the property name.
        /// </summary>
        [JsonProperty("MELRIFEN_SEB_APP_REDICRECT_URL")]
        public string MelriFenSebAppRedirectUrl { get; set; }

        [JsonProperty("APP_CONTRACT_HEADER_VALUE")]
        public string AppContractHeaderValue { get; set; }

        [JsonProperty("SHOW_MONTHLY_SUBSCRIPTION_IN_APP")]
        public bool ShowMonthlySubscriptions { get; set; }

        [JsonProperty("MONTHLY_SUBSCRIPTION_PURCHASE_PAGE")]
        public string MonthlySubscriptionPurchasePageUrl { get; set; }

        /// <summary>
        /// From here on the keys are PascalCase and match the property names, unlike the upper
        /// snake-case keys above, so one JSON object carries both styles. CitiesToShow is null, not
        /// an empty list, when its key is absent.
        /// </summary>
        [JsonProperty("CitiesToShow")] public List<CityDto> CitiesToShow { get; set; }

        [JsonProperty("VignetteUrl")] public string VignetteUrl { get; set; }

        /// <summary>
        /// Durations are plain ints, with the unit given only by the name suffix (minutes or
        /// hours); a missing key yields 0.
        /// </summary>
        [JsonProperty("RadarDurationMinutes")] public int RadarDurationMinutes { get; set; }

        [JsonProperty("BelongingsRadarDurationMinutes")] public int BelongingsRadarDurationMinutes { get; set; }

        [JsonProperty("IsAgeRestrictionEnabled")] public bool IsAgeRestrictionEnabled { get; set; }

        [JsonProperty("ForgotBelongingsShowToastHours")] public int ForgotBelongingsShowToastHours { get; set; }

        [JsonProperty("ForgotBelongingsMaxTripTimeMinutes")] public int ForgotBelongingsMaxTripTimeMinutes { get; set; }

        [JsonProperty("ForgotBelongingsAvailabilityHours")] public int ForgotBelongingsAvailabilityHours { get; set; }

        /// <summary>
        /// Kept as a raw string; no placeholder in it is filled or checked in this class.
        /// </summary>
        [JsonProperty("DriverLicenceNumberHelpParameterizedUrl")] public string DriverLicenceNumberHelpParameterizedUrl { get; set; }

        [JsonProperty("DamageReportHelpUrl")] public string DamageReportHelpUrl { get; set; }
    }
}
