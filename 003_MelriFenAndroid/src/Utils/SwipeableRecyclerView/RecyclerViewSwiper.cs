/*
 * Paints what appears behind a list item while it is swiped: a colored strip over the uncovered
 * area and an optional icon centered vertically in it. A new instance is built for each draw
 * callback with the canvas, holder, horizontal offset and action state. Draw picks the side from
 * the sign of the offset and takes colors, icons and margins from a SwipeItemConfig.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;

namespace MelriFen.Android.Utils.SwipeableRecyclerView;

public class RecyclerViewSwiper
{
    private readonly Canvas _canvas;
    private readonly RecyclerView.ViewHolder _viewHolder;
    private readonly float _dX;
    private readonly int _actionState;

    public RecyclerViewSwiper(Canvas canvas, RecyclerView.ViewHolder viewHolder, float dX, int actionState)
    {
        _canvas = canvas;
        _viewHolder = viewHolder;
        _dX = dX;
        _actionState = actionState;
    }

    public void Draw(SwipeItemConfig config)
    {
        try
        {
            // Drags and idle states draw nothing; only an active swipe paints a background.
            if (_actionState != ItemTouchHelper.ActionStateSwipe)
                return;

            // A positive offset means the item moved right and exposes its left side; zero or
            // negative offsets use the left-swipe drawing.
            if (_dX > 0)
                DrawSwipeRightItem(config);
            else
                DrawSwipeLeftItem(config);
        }
        catch (Exception e)
        {
            // Exceptions are written to the console and swallowed, so a drawing error does not
            // escape the draw callback.
            System.Console.WriteLine(e.Message);
        }
    }

    private void DrawSwipeLeftItem(SwipeItemConfig config)
    {
        var itemView = _viewHolder.ItemView;

        var swipeIconDrawable = config.SwipeLeftIcon;

        //  Shift the background behind the swiped View
        _canvas.ClipRect(
            itemView.Right + (int)_dX, itemView.Top,
            itemView.Right,
            itemView.Bottom);

        // With a negative offset the strip runs from Right + dX to Right, e.g. Right 1000 and dX
        // -200 give 800 to 1000.
        var swipeBackgroundColorDrawable = new ColorDrawable(config.SwipeLeftBackgroundColor);

        swipeBackgroundColorDrawable.SetBounds(
            itemView.Right + (int)_dX,
            itemView.Top,
            itemView.Right,
            itemView.Bottom);

        swipeBackgroundColorDrawable.Draw(_canvas);

        //  Swipe Icon if any
        if (swipeIconDrawable is not null)
        {
            // Calculate position of swipe icon
            int swipeIconTop = itemView.Top + (itemView.Bottom - itemView.Top) / 2
                - swipeIconDrawable.IntrinsicHeight / 2;

            // The icon sits one margin inside the strip's left edge, so it follows the item as it
            // slides, e.g. 800 + margin 16 gives 816.
            int swipeIconLeft = itemView.Right + (int)_dX + config.SwipeLeftIconMarginHorizontal;

            // Draw the swap icon
            swipeIconDrawable.SetBounds(
                swipeIconLeft,
                swipeIconTop,
                swipeIconLeft + swipeIconDrawable.IntrinsicWidth,
                swipeIconTop + swipeIconDrawable.IntrinsicHeight);

            swipeIconDrawable.Draw(_canvas);
        }
    }

    private void DrawSwipeRightItem(SwipeItemConfig config)
    {
        var itemView = _viewHolder.ItemView;

        var swipeIconDrawable = config.SwipeRightIcon;

        //  Shift the background behind the swiped View
        _canvas.ClipRect(
            itemView.Left, itemView.Top,
            itemView.Left + (int)_dX,
            itemView.Bottom);

        // The strip runs from Left to Left + dX, e.g. Left 0 and dX 200 give 0 to 200.
        var swipeBackgroundColorDrawable = new ColorDrawable(config.SwipeRightBackgroundColor);
        swipeBackgroundColorDrawable.SetBounds(
            itemView.Left,
            itemView.Top,
            itemView.Left + (int)_dX,
            itemView.Bottom);

        swipeBackgroundColorDrawable.Draw(_canvas);

        //  Swipe Icon if any
        if (swipeIconDrawable is null)
            return;

        // Calculate position of swipe icon
        int swipeIconLeft = itemView.Left + (int)_dX
            - config.SwipeRightIconMarginHorizontal - swipeIconDrawable.IntrinsicWidth;

        // The icon's right edge stays one margin short of the item's moving left edge, e.g. dX
        // 200, margin 16 and width 48 start it at 136. It is centered vertically, e.g. Top 100,
        // Bottom 220 and height 48 give 100 + 60 - 24 = 136.
        int swipeIconTop = itemView.Top + (itemView.Bottom - itemView.Top) / 2
            - swipeIconDrawable.IntrinsicHeight / 2;

        // Draw the swap icon
        swipeIconDrawable.SetBounds(
            swipeIconLeft,
            swipeIconTop,
            swipeIconLeft + swipeIconDrawable.IntrinsicWidth,
            swipeIconTop + swipeIconDrawable.IntrinsicHeight);

        swipeIconDrawable.Draw(_canvas);
    }
}
