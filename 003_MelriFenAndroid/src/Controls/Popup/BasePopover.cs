/*
 * Bottom-sheet dialog base that opens fully expanded. Because the collapsed state is skipped,
 * dragging it down hides it outright.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomSheet;

namespace MelriFen.Android.Controls.Popup
{
    public class BasePopover : BottomSheetDialog
    {
        public const int DefaultTheme = Resource.Style.FullscreenDialogTheme;

        public BasePopover(Activity activity, int defaultTheme = DefaultTheme) : base(activity, defaultTheme)
        {
            // Expanded from the start, so tall content is fully visible without a first drag.
            Behavior.State = BottomSheetBehavior.StateExpanded;
            Behavior.SkipCollapsed = true;
        }
    }
}
