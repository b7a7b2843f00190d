/*
 * Service kinds with explicit codes. CarSharing aliases Car (0), while CarSharingElectric and
 * ElectricCarSharing alias ElectricCar (4). Codes 1, 2 and 5 to 8 are unused.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum ServiceType
    {
        Car = 0,
        Cargo = 3,
        ElectricCar = 4,
        ElectricCargo = 9,
        CarSharing = Car,
        CarSharingElectric = ElectricCar,
        CarSharingFuel = 10,
        Combustion = 11,
        ElectricCarSharing = ElectricCar,
        ElectricCarSharingNoCharging = 12,
        Ridesharing = 13,
        Scooter = 14,
    }
}
