/*
 * Vehicle kinds for zone rules, using codes 0, 3, 4 and 5, with gaps.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum ParkingZoneServiceType
    {
        Car = 0,
        ElectricCar = 4,
        Cargo = 3,
        ElectricCargo = 5
    }
}
