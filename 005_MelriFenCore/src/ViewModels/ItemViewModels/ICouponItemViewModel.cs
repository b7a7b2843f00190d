/*
 * Read-only display strings for a coupon item, including an icon path and a hex background colour.
 */
namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public interface ICouponItemViewModel
    {
        string ValueLabel { get; }
        string DurationLeftLabel { get; }
        string InfoLabel { get; }
        string IconPath { get; }
        string BackgroundColorHex { get; }
    }
}
