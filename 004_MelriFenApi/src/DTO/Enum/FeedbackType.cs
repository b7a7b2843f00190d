namespace MelriFen.Api.Dto.Enum
{
    /// <summary>
    /// What a feedback reason reports.
    /// </summary>
    public enum FeedbackType
    {
        GENERAL = 0,
        DAMAGE_REPORT = 1
    }
}
