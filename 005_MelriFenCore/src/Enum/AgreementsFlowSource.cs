/*
 * Names agreements flow sources; None equals 4, after the implicit 0 to 3.
 */
namespace MelriFen.Core.Enum
{
    public enum AgreementsFlowSource
    {
        AfterPasscodeNoAgreement,
        AfterPasscodeWithAgreement,
        CountryChangeNoAgreement,
        CountryChangeWithAgreement,
        None = 4,
    }
}
