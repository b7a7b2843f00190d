/*
 * Main tabs; Map is 0 and the default.
 */
namespace MelriFen.Core.ViewModels
{
    public enum MainViewTab
    {
        Map,
        Reservation,
        Profile
    }
}
