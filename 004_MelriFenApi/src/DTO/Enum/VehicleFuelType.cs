/*
 * Fuel kinds, implicitly numbered 0 (Petrol) through 4 (Electric).
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum VehicleFuelType
    {
        Petrol,
        Diesel,
        Hybrid,
        HybridDiesel,
        Electric
    }
}
