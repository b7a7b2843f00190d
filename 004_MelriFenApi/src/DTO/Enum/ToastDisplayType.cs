namespace MelriFen.Api.Dto.Enum
{
    /// <summary>
    /// How a news item is shown as a toast.
    /// </summary>
    public enum ToastDisplayType
    {
        FeatureToast = 0,
        SystemToast = 1,
        PromotionalToast = 2
    }
}
