/*
 * Carries a user's profile as snake_case JSON: personal or company identity, contact details,
 * street address, email confirmation, and driver's licence status with its expiry date.
 */
using Newtonsoft.Json;
using System;
using MelriFen.Api.Dto.Enum;

namespace MelriFen.Api.Dto
{
	public class BaseProfileDataDto
	{
		[JsonProperty("is_company")]
		public bool IsCompany  { get; set; }

		[JsonProperty("company_name")]
		public string CompanyName  { get; set; }

		[JsonProperty("user_name")]
		public string UserName  { get; set; }

		[JsonProperty("user_email")]
		public string UserEmail  { get; set; }

		[JsonProperty("user_last_name")]
		public string UserLastName  { get; set; }

		[JsonProperty("drivers_license_status")]
		public MyProfileDriverLicenseStatus DriversLicenseStatus  { get; set; }

		/// <summary>
		/// Nullable, so a missing or null expiry in the JSON stays null instead of becoming
		/// DateTime.MinValue.
		/// </summary>
		[JsonProperty("driver_license_valid_until")]
		public DateTime? DriverLicenseValidUntil  { get; set; }

		[JsonProperty("phone_number")]
		public string PhoneNumber  { get; set; }

		[JsonProperty("street_address")]
		public string StreetAddress  { get; set; }

		[JsonProperty("email_confirmed")]
		public bool EmailConfirmed  { get; set; }
	}
}
