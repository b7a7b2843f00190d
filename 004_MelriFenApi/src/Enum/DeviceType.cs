/*
 * Two mobile platforms: iOS as 0, which is also the default, and Android as 1.
 */
namespace MelriFen.Api.Enum
{
    public enum DeviceType
    {
        iOS,
        Android
    }
}
