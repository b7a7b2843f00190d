/*
 * Zone kinds with codes 0 to 5; Parking is an alias of ParkingZone (0).
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum ParkingZoneType
    {
        ParkingZone = 0,
        CountryZone = 1,
        NoParkingZone = 2,
        CityTariffZone = 3,
        CBTaxi = 4,
        InvisibleZone = 5,
        Parking = ParkingZone,
    }
}
