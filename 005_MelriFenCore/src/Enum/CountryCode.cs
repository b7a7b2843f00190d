/*
 * Country codes with fixed numbers; Unknown equals None, both zero.
 */
namespace MelriFen.Core.Enum
{
    public enum CountryCode
    {
        None = 0,
        EE = 3,
        LV = 4,
        LT = 1,
        ALL = 5,
        Unknown = None,
    }
}
