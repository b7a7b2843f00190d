/*
 * Bottom-sheet dialog base that opens fully expanded and skips the collapsed state, so dragging it
 * down hides it instead of collapsing it.
 */
using Android.App;
using Google.Android.Material.BottomSheet;

namespace MelriFen.Android.Views.Popover
{
    public class BasePopover : BottomSheetDialog
    {
        private const int DefaultTheme = Resource.Style.BottomSheetDialogThemeFixed;

        protected BasePopover(Activity activity, int defaultTheme = DefaultTheme) : base(activity, defaultTheme)
        {
            Behavior.State = BottomSheetBehavior.StateExpanded;
            Behavior.SkipCollapsed = true;
        }
    }
}
