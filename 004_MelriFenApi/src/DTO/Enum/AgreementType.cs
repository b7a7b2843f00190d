/*
 * Agreement kinds with codes 0 to 3; Privacy, Terms and TermsAndConditions reuse existing codes
 * rather than adding new ones.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum AgreementType
    {
        GeneralRules = 0,
        PrivacyPolicy = 1,
        CarpoolRules = 2,
        Car = 3,
        Privacy = PrivacyPolicy,
        Terms = GeneralRules,
        TermsAndConditions = GeneralRules,
    }
}
