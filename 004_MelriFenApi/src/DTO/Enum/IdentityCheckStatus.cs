namespace MelriFen.Api.Dto.Enum
{
    /// <summary>
    /// State of the user's identity check.
    /// </summary>
    public enum IdentityCheckStatus
    {
        NotAdded = 0,
        OnVerification = 1,
        Verified = 2,
        Checking = OnVerification,
        Finished = Verified,
        Failed = 3
    }
}
