/*
 * Real-time message kinds. CountrySwitched is -1, so RadarInit (0) is the default value.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum SignalRMessageType
    {
        CountrySwitched = -1,
        RadarInit = 0,
        RadarFound = 1,
        RadarAutoReserved = 2,
        RadarStopped = 3,
        SubscriptionBought = 4,
        SubscriptionInit = 5,
        SubscriptionUsed = 6,
    }
}
