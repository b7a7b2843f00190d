/*
 * Identifies which of four screens opened the get-help popover.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum GetHelpPopoverCaller
    {
        Reservation,
        CodeVerification,
        ForgotBelongingsInformation,
        CompanyPaymentsInformationView
    }
}
