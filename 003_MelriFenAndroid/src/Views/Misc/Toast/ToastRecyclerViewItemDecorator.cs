/*
 * Gives each toast card a left and right inset of half the divider drawable's intrinsic width, so
 * two adjacent cards are one full divider width apart. With no drawable the inset is 0.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace MelriFen.Android.Views.Misc.Toast;

public class ToastRecyclerViewItemDecorator : DividerItemDecoration
{
    public ToastRecyclerViewItemDecorator(Context context, int orientation): base(context, orientation)
    {
    }

    public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
    {
        var dividerSize = base.Drawable?.IntrinsicWidth ?? 0;
        var itemDividerThickness = dividerSize / 2;

        outRect.Left = outRect.Right = itemDividerThickness;
    }
}
