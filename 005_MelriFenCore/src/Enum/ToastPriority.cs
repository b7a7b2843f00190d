/*
 * Toast priorities; Highest is zero, so lower numbers mean higher priority.
 */
namespace MelriFen.Core.Enum
{
    public enum ToastPriority
    {
        Highest,
        High,
        Medium,
        Low,
        Lowest
    }
}
