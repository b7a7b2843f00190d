/*
 * Gearbox options; Automatic is 0 and therefore the default value.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum ServiceGearboxType
    {
        Automatic = 0,
        Manual = 1,
        ManualOrAuto = 2
    }
}
