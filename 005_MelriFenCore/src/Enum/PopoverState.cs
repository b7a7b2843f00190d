/*
 * States a popover can be in: alert, progress, error or success.
 */
namespace MelriFen.Core.Enum
{
    public enum PopoverState
    {
        Alert,
        Progress,
        Error,
        Success
    }
}
