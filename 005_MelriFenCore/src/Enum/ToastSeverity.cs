/*
 * Toast severity levels, rising from Info through Warning to Alert.
 */
namespace MelriFen.Core.Enum
{
    public enum ToastSeverity
    {
        Info,
        Warning,
        Alert
    }
}
