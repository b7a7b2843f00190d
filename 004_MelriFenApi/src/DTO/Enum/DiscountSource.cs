/*
 * Discount origins with explicit codes 0 to 12. Parking, Referral and Refuel are aliases, so a
 * value such as 9 has two names and ToString may return either one.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum DiscountSource
    {
        Admin = 0,
        Code = 1,
        FuelRefill = 2,
        Wallet = 3,
        IdleCar = 4,
        Referal = 5,
        Referer = 6,
        OldDiscountMigration = 7,
        LoyaltyCashBack = 8,
        ParkingZone = 9,
        LoyaltyProgram = 10,
        WebHook = 11,
        FuelLevel = 12,
        Parking = ParkingZone,
        Referral = Referal,
        Refuel = FuelRefill,
    }
}
