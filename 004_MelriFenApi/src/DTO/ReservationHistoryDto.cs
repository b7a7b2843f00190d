/*
 * Holds one past trip from the reservation history endpoint, filled by Newtonsoft.Json using the
 * key in each JsonProperty attribute rather than the property name. Keys mix snake_case and
 * PascalCase. Nothing here computes or checks values. Nullable members stay null when their key is
 * missing, while non-nullable ones keep defaults such as 0 or false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MelriFen.Api.Dto;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// /cityapi/ReservationHistory
    /// </summary>
    public class ReservationHistoryDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("asset_id")]
        public int AssetId { get; set; }
        [JsonProperty("make")]
        public string Make { get; set; }
        [JsonProperty("model")]
        public string Model { get; set; }
        /// <summary>
        /// This reads the key license_plate, while ReservationDto fills its NumberPlate from
        /// number_plate.
        /// </summary>
        [JsonProperty("license_plate")]
        public string NumberPlate { get; set; }
        [JsonProperty("start_address")]
        public string StartAddress { get; set; }
        [JsonProperty("end_address")]
        public string EndAddress { get; set; }
        //HH:mm DD/MM/yyyy
        [JsonProperty("trip_start_datetime")]
        public DateTimeOffset StartDateTime { get; set; }
        [JsonProperty("trip_end_datetime")]
        public DateTimeOffset EndDateTime { get; set; }
        [JsonProperty("image_2d_uri")]
        public string CarImageUri { get; set; }
        [JsonProperty("trip_time")]
        public TimeSpan Duration { get; set; }
        [JsonProperty("trip_distance")]
        public decimal Distance { get; set; }
        /// <summary>
        /// All four coordinates are nullable, so map or distance code must handle a trip with no
        /// start or end point.
        /// </summary>
        [JsonProperty("latitude_from")]
        public double? LatitudeFrom { get; set; }
        [JsonProperty("longitude_from")]
        public double? LongitudeFrom { get; set; }
        [JsonProperty("latitude_to")]
        public double? LatitudeTo { get; set; }
        [JsonProperty("longitude_to")]
        public double? LongitudeTo { get; set; }
        [JsonProperty("total_price_vat")]
        public decimal? TotalPriceWithVAT { get; set; }
        [JsonProperty("is_first_trip")]
        public bool? IsFirstTrip { get; set; }
        /// <summary>
        /// Discounts, Payments and Packages have no initializer and stay null when the key is
        /// absent, so check for null before iterating.
        /// </summary>
        [JsonProperty("discounts")]
        public List<UserDiscountDto> Discounts { get; set; }
        /// <summary>
        /// FullName is skipped by JSON but has a setter, so it is null after deserialization until
        /// something assigns it. ReservationDto instead derives it from Make and Model.
        /// </summary>
        [JsonIgnore]
        public string FullName { get; set; }
        [JsonProperty("used_package_pricing")]
        public bool? UsedPackagePricing { get; set; }
        [JsonProperty("cashback_amount")]
        public decimal CashBackAmount { get; set; }

        /// <summary>
        /// These three amounts are double, while the other prices are decimal. C# has no implicit
        /// conversion between the two, so combining them needs an explicit cast.
        /// </summary>
        [JsonProperty("unpaid_amount")]
        public double? UnpaidAmount { get; set; }

        [JsonProperty("total_price_before_discount")]
        public double? TotalBeforeDiscount { get; set; }

        [JsonProperty("total_discount")]
        public double? TotalDiscount { get; set; }

        [JsonProperty("payments")]
        public List<PaymentsDto> Payments { get; set; }

        [JsonProperty("loyalty_program_discount_amount")]
        public decimal LoyaltyDiscountAmount { get; set; }

        [JsonProperty("invoice_pdf_available")]
        public bool? InvoiceAvailable { get; set; }

        [JsonProperty("VehicleId")] public int VehicleId { get; set; }

        [JsonProperty("TotalPriceWithWithSubsciption")] public decimal? TotalPriceWithWithSubsciption { get; set; }

        [JsonProperty("Packages")] public List<TripHistoryPackagesDto> Packages { get; set; }

        /// <summary>
        /// Every fee field from here on is a nullable decimal, so null (key absent or null) must be
        /// handled apart from 0.
        /// </summary>
        [JsonProperty("PaygDurationPrice")] public decimal? PaygDurationPrice { get; set; }

        [JsonProperty("PaygDistancePrice")] public decimal? PaygDistancePrice { get; set; }

        [JsonProperty("ParkingFee")] public decimal? ParkingFee { get; set; }

        [JsonProperty("OopsyFee")] public decimal? OopsyFee { get; set; }

        [JsonProperty("MinTripFee")] public decimal? MinTripFee { get; set; }

        [JsonProperty("FranchiseFee")] public decimal? FranchiseFee { get; set; }

        [JsonProperty("CountryChangeFee")] public decimal? CountryChangeFee { get; set; }

        [JsonProperty("AmortizationFee")] public decimal? AmortizationFee { get; set; }

        [JsonProperty("SubscriptionUsed")] public bool SubscriptionUsed { get; set; }

        /// <summary>
        /// The enum is kept exactly as received, without the InUseExtended adjustment that
        /// ReservationDto applies.
        /// </summary>
        [JsonProperty("ReservationStatus")] public MelriFen.Api.Enum.ReservationStatus ReservationStatus { get; set; }
    }
}
