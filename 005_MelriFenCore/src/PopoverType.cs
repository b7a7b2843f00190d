/*
 * Presentation styles for a popover: drawer or popup.
 */
namespace MelriFen.Core
{
    public enum PopoverType
    {
        Drawer,
        Popup
    }
}
