/*
 * Verification parameters: the base class holds the personal code and driver license fields, and
 * each subclass adds one field, a phone number or a Smart-ID country code.
 */
namespace MelriFen.Api.Models
{
    public class BaseDokobitVerificationParamsModel
    {
        public string PersonalCode { get; set; } = null!;
        public string DriverLicenseNumber { get; set; } = null!;
        public string DriverLicenseCountryCode { get; set; } = null!;
    }

    public class MobileIdVerificationParamsModel : BaseDokobitVerificationParamsModel
    {
        public string PhoneNumber { get; set; } = null!;
    }

    public class SmartIdVerificationParamsModel : BaseDokobitVerificationParamsModel
    {
        public string SmartIdCountryCode { get; set; } = null!;
    }
}
