/*
 * Kinds of toast, from news to country and parking-zone changes.
 */
namespace MelriFen.Core.Enum
{
    public enum ToastType
    {
        News,
        CountryChangeByMap,
        ParkingZoneChanged,
        LoyaltyLevel,
        ForgotBelongings,
        NoNearby
    }
}
