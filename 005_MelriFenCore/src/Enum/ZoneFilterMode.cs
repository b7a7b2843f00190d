/*
 * Zone filter modes for car and cargo, each with an electric variant.
 */
namespace MelriFen.Core.Enum
{
    public enum ZoneFilterMode
    {
        Car,
        ElectricCar,
        Cargo,
        ElectricCargo
    }
}
