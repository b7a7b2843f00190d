/*
 * Kinds of push notification, numbered in declaration order; None is zero, so a default value
 * reads as None.
 */
namespace MelriFen.Core.Enum
{
    public enum PushType
    {
        None,
        News,
        RadarPing,
        RadarStop,
        DriverLicenseAdded,
        AuthorizedPayment,
        FailedPayment,
        CarPoolChatMessage,
        DriversLicenseFailure,
        IdentityVerificationComplete,
        IdentityVerificationFailed,
        QuickRadarStop
    }
}
