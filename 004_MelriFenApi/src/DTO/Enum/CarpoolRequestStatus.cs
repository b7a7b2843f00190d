/*
 * Join-request states, numbered 0 to 5 implicitly; Approved is an alias equal to Accepted (1).
 */
using System;

namespace MelriFen.Api.Dto.Enum
{
    public enum CarpoolRequestStatus
    {
        Pending,
        Accepted,
        Rejected,
        Canceled,
        AdminCancel,
        DriverCancelCarpool,
        Approved = Accepted,
    }
}
