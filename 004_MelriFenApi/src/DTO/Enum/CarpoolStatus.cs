/*
 * Listing states, implicitly numbered Active 0, Cancelled 1 and AdminCancelled 2.
 */
using System;

namespace MelriFen.Api.Dto.Enum
{
    public enum CarpoolStatus
    {
        Active,
        Cancelled,
        AdminCancelled,
    }
}
