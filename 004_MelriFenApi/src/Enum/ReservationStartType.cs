namespace MelriFen.Api.Enum
{
    /// <summary>
    /// Each member takes its value from the matching ReservationStatus member, so the two enums
    /// convert by cast.
    /// </summary>
    public enum ReservationStartType
    {
        /// <summary>
        /// Car Reserved, normal trip start time, to price calculation subtract reservation time from total duration.
        /// During 15 minutes trip is reserved, we should count from minute 0 at UI.
        /// </summary>
        Reserved = (int)ReservationStatus.Reserved,

        /// <summary>
        /// Car Reserved, changeable trip start time, to price calculation subtract reservation time from total duration.
        /// After 15 minutes, show minus on UI, because trip counts to normal mode.
        /// </summary>
        InUseExtended = (int)ReservationStatus.InUseExtended,

        /// <summary>
        /// Car InUse, reservation in manual mode not started for current day. Same as unlockBehaviour = reservationInUseExtended.
        /// This mode starts countdown from "reservation- X (minutes)" and then switches to normal mode counting from 0.
        /// </summary>
        InUse = (int)ReservationStatus.InUse,
    }
}
