/*
 * Holds per-direction swipe settings: background color, optional icon and horizontal icon margin,
 * plus the adapter to notify when an item is swiped away.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;

namespace MelriFen.Android.Utils.SwipeableRecyclerView;

public class SwipeItemConfig
{
    public RecyclerView.Adapter? Adapter { get; set; }

    public Color SwipeLeftBackgroundColor { get; set; }

    public Drawable? SwipeLeftIcon { get; set; }

    public int SwipeLeftIconMarginHorizontal { get; set; }

    /// <summary>
    /// Icon width plus a margin on each side, e.g. 48 + 2 × 16 = 80; with no icon set it is just
    /// the two margins.
    /// </summary>
    public int SwipeLeftItemWidth => (SwipeLeftIcon?.IntrinsicWidth ?? 0) + SwipeLeftIconMarginHorizontal * 2;

    /// <summary>
    /// A direction counts as configured only when its icon is set; a color alone does not enable
    /// that swipe.
    /// </summary>
    public bool SwipeLeftConfigured => SwipeLeftIcon is not null;

    public Color SwipeRightBackgroundColor { get; set; }

    public Drawable? SwipeRightIcon { get; set; }

    public int SwipeRightIconMarginHorizontal { get; set; }

    public int SwipeRightItemWidth => (SwipeRightIcon?.IntrinsicWidth ?? 0) + SwipeRightIconMarginHorizontal * 2;

    public bool SwipeRightConfigured => SwipeRightIcon is not null;
}
