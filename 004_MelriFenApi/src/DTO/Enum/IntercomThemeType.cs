/*
 * Help topics, implicitly numbered 0 (RentingUnlocking) through 6 (PricingAndFees).
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum IntercomThemeType
    {
        RentingUnlocking,
        Riding,
        Parking,
        Fueling,
        Charging,
        FinishingRide,
        PricingAndFees
    }
}
