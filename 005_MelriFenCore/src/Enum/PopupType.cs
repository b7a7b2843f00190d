/*
 * Popup kinds, including a dialog and a loading list of items.
 */
namespace MelriFen.Core.Enum
{
    public enum PopupType
    {
        Info,
        Success,
        Error,
        Dialog,
        LoadingItemList
    }
}
