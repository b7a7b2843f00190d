/*
 * Vehicle categories with consecutive explicit codes 0 to 22. NotSpecified is 0, so an unset value
 * reads as NotSpecified rather than as a real category.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum ServiceCategory
    {
        NotSpecified = 0,
        Small = 1,
        Hatchbacks = 2,
        Cargo = 3,
        Sedan = 4,
        Estates = 5,
        Crossover = 6,
        SUV = 7,
        Luxury = 8,
        Retro = 9,
        Specials = 10,
        Dealers = 11,
        ElectricCars = 12,
        FuelCars = 13,
        Popular = 14,
        Premium = 15,
        Relocation = 16,
        Scooters = 17,
        SmartBrabus = 18,
        SmartCabrio = 19,
        SmartCoupe = 20,
        VanL = 21,
        VanXL = 22,
    }
}
