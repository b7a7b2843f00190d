/*
 * Reservation states with explicit codes. ReservedExtended is -1, and codes 7, 9 and 10 are
 * unused. InProgress, ForReservationExtension and NotStarted alias InUse, ReservedExtended and
 * Reserved. ReservationStartType casts its values from Reserved, InUseExtended and InUse, so
 * changing those codes changes that enum too.
 */
namespace MelriFen.Api.Enum
{
    public enum ReservationStatus
    {
        Reserved = 0,
        ReservedExtended = -1,
        InUseExtended = 1,
        InUse = 2,
        Canceled = 3,
        Finished = 4,
        CanceledByAdmin = 5,
        AutoStop = 6,
        InProgress = InUse,
        PayAll = 8,
        ForReservationExtension = ReservedExtended,
        NotStarted = Reserved,
        Starting = 11,
        Unknown = 12,
    }
}
