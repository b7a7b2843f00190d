using System;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using Newtonsoft.Json;
using Realms;

namespace MelriFen.Api.Dto
{
    /// <summary>
    ///     /cityapi/userReservation/
    /// </summary>
    public class ReservationDto
    {
        /// <summary>
        /// The JSON deserializer calls this constructor first, so a payload that omits
        /// can_repeat_unlock leaves CanRepeatUnlock true rather than false.
        /// </summary>
        public ReservationDto()
        {
            //set default value
            CanRepeatUnlock = true;
        }
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("asset_id")]
        public int AssetId { get; set; }
        [JsonProperty("service_id")]
        public int ServiceId { get; set; }
        //This id is used when reservation is done within the branch, where different package pricing is used. 
        [JsonProperty("package_id")]
        public int? PricingPackageId { get; set; }
        //after 15 minutes is accessible
        [JsonProperty("trip_start_countdown")]
        public TimeSpan TripStartCountDown { get; set; }
        /// <summary>
        /// After trip started countdown. Counts up to 8 hours, until autounlock
        /// </summary>
        [JsonProperty("trip_active_timer")]
        public TimeSpan TripActiveTimer { get; set; }

        /// <summary>
        /// idle: not active trip. RESERVED: we have reservation, but not started a trip (15 minutes timer) started : we are on trip. 17 hrs countdown started
        /// </summary>
        [JsonIgnore]
        public ReservationStatus ReservationStatus => ReservationStatusRaw switch
		{
			ReservationStatus.InUseExtended => TripActiveTimer > TimeSpan.Zero &&
											   TripStartCountDown == TimeSpan.Zero
				? ReservationStatusRaw
				: ReservationStatus.ReservedExtended,
        _ => ReservationStatusRaw
        };

        /// <summary>
        /// Raw value as sent. Read ReservationStatus instead: it reports InUseExtended only when
        /// the active timer is above zero and the start countdown is exactly zero, otherwise
        /// ReservedExtended.
        /// </summary>
        [JsonProperty("reservation_status")]
        public ReservationStatus ReservationStatusRaw { get; set; }

        /// <summary>
        /// asset info
        /// </summary>
        [JsonProperty("make")]
        public string Make { get; set; }
        [JsonProperty("model")]
        public string Model { get; set; }
        [JsonProperty("number_plate")]
        public string? NumberPlate { get; set; }
        [JsonProperty("picture")]
        public string Picture { get; set; }
        [JsonProperty("price")]
        public decimal Price { get; set; }
        //total price
        [JsonProperty("price_total")]
        public decimal TotalPrice { get; set; }
        [JsonProperty("lat")]
        public double Latitude { get; set; }
        [JsonProperty("long")]
        public double Longitude { get; set; }
        [JsonProperty("is_cargo")]
        public bool IsCargo { get; set; }
        [JsonProperty("is_electric")]
        public bool IsElectric { get; set; }
        [JsonProperty("start_address")]
        public string StartAddress { get; set; }//if number_plate is null and there was no external_id issues (external_id/ONE NULL) 
        [JsonProperty("is_locked")]
        public bool IsLocked { get; set; }
        [JsonProperty("reserve_payment_failed")]
        public bool ReservePaymentFailed { get; set; }
        /// <summary>
        /// Nullable, so a missing fuel reading stays null instead of turning into zero.
        /// </summary>
        [JsonProperty("fuel_level")]
        public decimal? FuelLevel { get; set; }//just in case, nullable
        [JsonProperty("fuel_capacity")]
        public int? FuelCapacity { get; set; }//just in case, nullable
        [JsonProperty("fuel_consumption")]
        public decimal? FuelConsumption { get; set; }
        /// <summary>
        /// Bolt has its own pricing and service area within one asset. Simple solution: put "true" in every API GET reservation, everywhere in the app where "price" is used
        /// </summary>
        [JsonProperty("uses_package_pricing")]
        public bool UsesPackagePricing { get; set; }

        /// <summary>
        /// Defaults to true in the constructor. Only an explicit false in the payload turns it off.
        /// </summary>
        [JsonProperty("can_repeat_unlock")]
        public bool CanRepeatUnlock { get; set; }

        //this gets updated while in trip
        [JsonProperty("trip_distance")]
        public decimal TripDistance { get; set; }
        /// <summary>
        /// Joined with a single space. A null Make or Model becomes an empty part, so the result
        /// can start or end with a space but never throws.
        /// </summary>
        [JsonIgnore]
        public string FullName => Make + " " + Model;
        //for IDrive assets, when in reservation state and not in trip, lock status = can lift once
        [JsonProperty("franchise_purchased")]
        public bool IsFranchisePurchased { get; set; }

        /// <summary>
        /// Used for displaying purposes: free_mileage_purhasesd - free_mileage_left = mileage driven on reservation
        /// </summary>
        [JsonProperty("free_mileage_left_purchased")]
        public int FreeMileageLeftPurchased { get; set; }

        /// <summary>
        /// Per the summary on FreeMileageLeftPurchased, subtracting this from that value gives
        /// mileage driven, e.g. 100 - 40 = 60.
        /// </summary>
        [JsonProperty("free_mileage_left")]
        public int FreeMileageLeft { get; set; }
        /// <summary>
        /// <see cref="FreeMileageLeftPurchased"/>
        /// </summary>
        [JsonProperty("free_time_purchased")]
        public TimeSpan FreeTimePurchased { get; set; }
        /// <summary>
        /// Pairs with FreeTimePurchased the same way as the mileage fields, e.g. 2h purchased - 30m
        /// left = 1h30m used.
        /// </summary>
        [JsonProperty("free_time_left")]
        public TimeSpan FreeTimeLeft { get; set; }


        /// <summary>
        /// Null means the server did not say, which is different from false.
        /// </summary>
        [JsonProperty("is_automatic")]
        public bool? IsAutomatic { get; set; } 
        [JsonProperty("is_new")]
        public bool? IsNew { get; set; }

        [JsonProperty("is_first_trip")]
        public bool? IsFirstTrip { get; set; }

        [JsonProperty("SubscriptionUsed")] public bool SubscriptionUsed { get; set; }
    }
}
