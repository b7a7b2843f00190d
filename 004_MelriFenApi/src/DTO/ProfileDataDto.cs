/*
 * Maps a user profile to and from JSON through Newtonsoft property names, so each snake_case key
 * becomes one typed property. It also gives value-style equality through IEquatable, but that
 * comparison covers only some of the properties. Nullable properties can tell an absent or null
 * JSON value apart from a real one. Non-nullable properties fall back to their type default when
 * the key is missing.
 */
using System;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class ProfileDataDto : IEquatable<ProfileDataDto>
    {
        /// <summary>
        /// A non-nullable bool stays false when the key is missing, so a missing flag and an
        /// explicit false look the same after deserialization.
        /// </summary>
        [JsonProperty("is_company")]
        public bool IsCompany { get; set; }
        
        [JsonProperty("company_name")]
        public string CompanyName { get; set; }
        
        [JsonProperty("user_email")]
        public string UserEmail { get; set; }
        
        [JsonProperty("user_last_name")]
        public string UserLastName { get; set; }
        
        /// <summary>
        /// Stays null when the key is absent or null, which differs from every status value. Equals
        /// compares it with the lifted == operator, so null matches only null.
        /// </summary>
        [JsonProperty("current_drivers_license_status")]
        public DriverLicenseStatus? DriversLicenseStatus { get; set; }
        
        [JsonProperty("driver_license_valid_until")]
        public DateTime? DriverLicenseValidUntil { get; set; }
        
        [JsonProperty("allow_to_add_drivers_license")]
        public bool AllowToAddDriversLicense { get; set; }
        
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }
        
        [JsonProperty("street_address")]
        public string StreetAddress { get; set; }
        
        [JsonProperty("email_confirmed")]
        public bool EmailConfirmed { get; set; }
        
        [JsonProperty("need_to_add_cc")]
        public bool NeedToAddCC { get; set; }
        
        [JsonProperty("is_in_debt")]
        public bool IsInDebt { get; set; }
        
        /// <summary>
        /// Equals compares decimals by value, not by scale, so 5.0 and 5.00 count as equal amounts.
        /// </summary>
        [JsonProperty("debt_amount")]
        public decimal DebtAmount { get; set; }
        
        [JsonProperty("user_blocked")]
        public bool UserBlocked { get; set; }
        
        [JsonProperty("company_blocked")]
        public bool CompanyBlocked { get; set; }
        
        [JsonProperty("need_to_add_driver_license")]
        public bool NeedToAddDriverLicense { get; set; }
        
        [JsonProperty("referral_code")]
        public string ReferralCode { get; set; }
        
        [JsonProperty("referral_value_size")]
        public decimal ReferralValueSize { get; set; }
        
        [JsonProperty("need_to_confirm_rules")]
        public bool NeedToConfirmRules { get; set; }
        
        [JsonProperty("accepts_advertising_push_messages")]
        public bool AcceptsAdvertisingPush { get; set; }
        
        [JsonProperty("accepts_advertising_email_messages")]
        public bool AcceptsAdvertisingEmail { get; set; }
        
        [JsonProperty("accepts_advertising_sms_messages")]
        public bool AcceptsAdvertisingSms { get; set; }
        
        /// <summary>
        /// These nullable consent flags keep three states. In Equals, null and false are different
        /// values, so a profile with an unset consent never equals one where it is false.
        /// </summary>
        [JsonProperty("accepts_partner_advertising_push_messages")]
        public bool? AcceptsPartnerAdvertisingPush { get; set; }
        
        [JsonProperty("accepts_partner_advertising_email_messages")]
        public bool? AcceptsPartnerAdvertisingEmail { get; set; }
        
        [JsonProperty("accepts_appsflyer_tracking")]
        public bool? AcceptsAppsflyerTracking { get; set; }
        
        [JsonProperty("user_name")]
        public string Name { get; set; }

        [JsonProperty("log_user")]
        public UserLogging? LogUser { get; set; }

        [JsonProperty("my_bee_data")]
        public MyBeeDataDto MyBeeData { get; set; }

        [JsonProperty("identity_check_status")]
        public MelriFen.Api.Dto.Enum.IdentityCheckStatus? IdentityCheckStatus { get; set; }

        [JsonProperty("is_carpool_blocked")]
        public bool IsCarpoolBlocked { get; set; }

        [JsonProperty("has_requested_delete")]
        public bool HasRequestedDelete { get; set; }
        
        /// <summary>
        /// Equals compares this nested object with ==. Unless that type defines its own operator,
        /// two separately deserialized copies with the same content differ, and that alone makes
        /// the whole comparison false.
        /// </summary>
        [JsonProperty("loyalty_program_info")]
        public LoyaltyProgramBasicInformationDto LoyaltyProgramInfo { get; set; }
        
        [JsonProperty("discount_total_money")]
        public decimal? DiscountTotalMoney { get; set; }
        
        [JsonProperty("discount_total_km")]
        public int? DiscountTotalKm { get; set; }
        
        [JsonProperty("discount_total_minutes")]
        public int? DiscountTotalMinutes { get; set; }

        [JsonProperty("intercom_ios_hmac")]
        public string IntercomIosHmac { get; set; }
        
        [JsonProperty("intercom_android_hmac")]
        public string IntercomAndroidHmac { get; set; }

        /// <summary>
        /// Returns false for null. Otherwise it is true only when every listed property matches.
        /// Properties left out of the chain do not affect the result. For example, two profiles
        /// that differ only in PhoneNumber, UserEmail or DebtAmount's neighbour DiscountTotalMoney
        /// are still equal.
        /// </summary>
        public bool Equals(ProfileDataDto other)
        {
            if (other == null)
                return false;

            // The string comparisons here are ordinal and case-sensitive, and null matches only
            // null. So a CompanyName of "Anna" against "anna" gives false, and null against an
            // empty string also gives false.
            return IsCompany == other.IsCompany
                   && NeedToAddCC == other.NeedToAddCC
                   && IsInDebt == other.IsInDebt
                   && DebtAmount == other.DebtAmount
                   && UserBlocked == other.UserBlocked
                   && CompanyBlocked == other.CompanyBlocked
                   && NeedToAddDriverLicense == other.NeedToAddDriverLicense
                   && ReferralCode == other.ReferralCode
                   && ReferralValueSize == other.ReferralValueSize
                   && NeedToConfirmRules == other.NeedToConfirmRules
                   && AcceptsAdvertisingPush == other.AcceptsAdvertisingPush
                   && AcceptsAdvertisingEmail == other.AcceptsAdvertisingEmail
                   && AcceptsPartnerAdvertisingPush == other.AcceptsPartnerAdvertisingPush
                   && AcceptsPartnerAdvertisingEmail == other.AcceptsPartnerAdvertisingEmail
                   && CompanyName == other.CompanyName
                   && Name == other.Name
                   && HasRequestedDelete == other.HasRequestedDelete
                   && LoyaltyProgramInfo == other.LoyaltyProgramInfo
                   && DriversLicenseStatus == other.DriversLicenseStatus
                   && StreetAddress == other.StreetAddress
                   && EmailConfirmed == other.EmailConfirmed
                   && IntercomIosHmac == other.IntercomIosHmac
                   && IntercomAndroidHmac == other.IntercomAndroidHmac;
        }

        /// <summary>
        /// This property and the ones after it are read and written as JSON but are not part of
        /// Equals. Changing them alone never makes two instances unequal.
        /// </summary>
        [JsonProperty("requires_identity_check")] public bool RequiresIdentityCheck { get; set; }

        /// <summary>
        /// Left null when the key is absent. Deserialization creates a new list when the array is
        /// present, so an empty JSON array yields an empty list rather than null.
        /// </summary>
        [JsonProperty("recently_used_vehicles")] public List<int> RecentlyUsedVehicles { get; set; }

        [JsonProperty("show_account_activation_story")] public bool ShowAccountActivationStory { get; set; }

        [JsonProperty("latest_reservation_id_for_belongings")] public int? LatestReservationIdForBelongings { get; set; }

        [JsonProperty("days_until_minimum_age")] public int? DaysUntilMinimumAge { get; set; }

        [JsonProperty("face_check_required")] public bool FaceCheckRequired { get; set; }
    }
}
