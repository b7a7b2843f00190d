/*
 * Where a toast is shown: nearby, reservation or asset view.
 */
namespace MelriFen.Core.Enum
{
    public enum ToastPosition
    {
        Nearby,
        Reservation,
        Asset
    }
}
