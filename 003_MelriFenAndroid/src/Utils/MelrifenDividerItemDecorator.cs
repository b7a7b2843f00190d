/*
 * Divider decoration that reserves no space for the last item, so no gap is added after the final
 * row.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace MelriFen.Android.Utils;

public class MelrifenDividerItemDecorator : DividerItemDecoration
{
    public MelrifenDividerItemDecorator(Context context, int orientation) : base(context, orientation)
    {
    }

    public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
    {
        // A detached view reports -1, which matches only when the item count is zero.
        if (parent.GetChildAdapterPosition(view) == state.ItemCount - 1)
        {
            outRect.SetEmpty();

            return;
        }

        base.GetItemOffsets(outRect, view, parent, state);
    }
}
