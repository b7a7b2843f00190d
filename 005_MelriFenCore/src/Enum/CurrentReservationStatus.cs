/*
 * Whether a current reservation is active, inactive or not yet known.
 */
using System;
namespace MelriFen.Core.Enum
{
    public enum CurrentReservationStatus
    {
        Unknown,
        Active,
        Inactive
    }
}
