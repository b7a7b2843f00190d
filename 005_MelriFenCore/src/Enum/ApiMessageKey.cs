/*
 * Names API message keys for reservation, account, payment, licence and verification conditions.
 * Members take implicit values from zero in declaration order, so inserting or reordering entries
 * changes the integer each name maps to.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum ApiMessageKey
    {
        ThereAreOtherActiveReservations,
        DeviceVerificationNeeded,
        AssetIsNotAvailableForYouAtTheMoment,
        NotAvailableForCompanyUsers,
        AssetCantBeReservedNoMoneyAuthorized,
        StreetAddressForUserMustBeFilled,
        NoCreditCardProvided,
        CreditCardExpired,
        NoDriversLicenseProvided,
        DriversLicenseIsNotValid,
        BadPasswordOrUsername,
        UserIsBlocked,
        UserNotAgreedToRequiredAgreements,
        InvoiceNotPaid,
        CreditLimitReached,
        DriverLicenseIsExpired,
        ReservationEndedFeedbackSaved,
        FaceCheckRequired,
        CannotChangeToBusinessCardWhileReserved,
        FreeTimeEndedForVehicle,
        FullAddressIsRequiredForReservation,
        DriverLicenseCheckNotFound
    }
}
