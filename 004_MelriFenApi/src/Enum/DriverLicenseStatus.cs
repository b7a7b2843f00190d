namespace MelriFen.Api.Enum
{
    public enum DriverLicenseStatus
    {
        /// <summary>
        ///     Default state when license started, still on device (face + document recognition)
        /// </summary>
        Started = 0,
        /// <summary>
        ///     When license can be downloaded to server and request to VALDALOR is sent
        /// </summary>
        Pending = 1,
        /// <summary>
        ///     Fully approved, no need to show them decision screen
        /// </summary>
        Approved = 2,
        /// <summary>
        ///     Fail reason will be shown
        /// </summary>
        Failed = 3,
        /// <summary>
        /// A fail reason will be shown, when DL country of issue is as restricted to go further
        /// </summary>
        FailedInvalidCountry = 4,
        /// <summary>
        /// A fail reason will be shown, when driver age under 23 years
        /// </summary>
        FailedInvalidAge = 5,
        /// <summary>
        /// A fail reason will be shown, when driver has driver license under another account
        /// </summary>
        FailedDuplicateNumber = 6,
        /// <summary>
        /// A fail reason will be shown, when driver personal code (identity card) is duplicated in 2 and more accounts
        /// </summary>
        FailedDuplicatePersonalCode = 7,
        /// <summary>
        /// A fail reason will be shown, when driver has blacklisted personal code
        /// </summary>
        FailedRegitraCheck = 8,
        /// <summary>
        /// A fail reason will be shown, when we fail check validation data for document and user data from profile
        /// </summary>
        FailedPersonalCodeChanged = 9,
        /// <summary>
        /// A fail reason will be shown, when driver has been blacklisted person
        /// </summary>
        FailedPersonalCodeBlackListed = 10,
        /// <summary>
        /// A fail reason will be shown, when driver has failed fraud check
        /// </summary>
        FailedPossibleFraud = 11,
        /// <summary>
        /// A fail reason will be shown, when driver licence is not valid for MelriFen (code category)
        /// </summary>
        FailedDriversLicenseInvalid = 12,
        /// <summary>
        /// A fail reason will be shown, when driver has document expired
        /// </summary>
        FailedDocumentExpired = 13,
        /// <summary>
        /// A fail reason will be shown, when there are more than one person in photos (face or doc)
        /// </summary>
        FailedMoreThanOnePerson = 14,
        /// <summary>
        /// A fail reason will be shown, when driver face and document photo mismatch
        /// </summary>
        FailedFaceMismatch = 15,
        /// <summary>
        /// A fail reason will be shown, when driver document is not accepted
        /// </summary>
        FailedDocumentNotAccepted = 16,
        /// <summary>
        /// A fail reason will be shown, when driver document or face is covered by something
        /// </summary>
        FailedPartOfDocumentCovered = 17,
        /// <summary>
        /// A fail reason will be shown, when driver selfie is not clear
        /// </summary>
        FailedSelfieHasNoFace = 18,
        /// <summary>
        /// Unlike the failures around it, this value has no summary; it sits at 19, after the last
        /// documented failure.
        /// </summary>
        FailedInternally = 19,
        /// <summary>
        /// A transfer to video call widget, when driver document is not accepted and driver has chance to confirm it in a video call
        /// </summary>
        TransferToVideoCall = 30,
        /// <summary>
        /// Driver selfie video fails to find in VALDALOR data
        /// </summary>
        FailedToGetDataFromValdalor = 100,
        /// <summary>
        /// Driver non critical data items fails to find in VALDALOR data
        /// </summary>
        FailedToGetCriticalDataFromValdalor = 101,
        Checking = Pending,
        Initial = Started,
        InvalidDocumentType = 102,
        None = 103,
        PoorImageQuality = 104,
        UnsupportedDocument = 105,
        Verified = Approved,
        ATTRIBUTE_NOT_FOUND = 106,
        NotFound = 107,
        NotIdentified = 108,
        OnReview = 109,
        PendingApproval = Pending,
        Unknown = 110,
    }
}
