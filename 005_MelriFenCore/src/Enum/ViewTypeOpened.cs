/*
 * Records which of four views was opened, with None as zero.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum ViewTypeOpened
    {
        None,
        DriversLicense,
        IdentityVerification,
        CompleteAccount,
        DokobitCodeVerification
    }
}
