/*
 * List view whose items can be swiped left or right to run a command with the item's view model.
 * InitializeSwiping must be called first. It stores the config and attaches an ItemTouchHelper
 * whose callback allows only directions that have an icon. The callback draws the background
 * through RecyclerViewSwiper, runs the matching command and then tells the config's adapter the
 * item was removed. RestoreItem undoes that removal notice.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;

namespace MelriFen.Android.Utils.SwipeableRecyclerView;

public class SwipeableRecyclerView<TItemModel> : MvxRecyclerView
{
    private SwipeItemConfig? _config;

    public SwipeableRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
    {
    }

    public void InitializeSwiping(Context context, SwipeItemConfig config)
    {
        _config = config;

        ItemTouchHelper itemTouchHelper = new(new SwipeItemTouchHelperCallback(this, config));
        itemTouchHelper.AttachToRecyclerView(this);
    }

    /// <summary>
    /// Notifies an insert at the position so a swiped-away item reappears; does nothing before
    /// InitializeSwiping or when the config has no adapter.
    /// </summary>
    public void RestoreItem(int position)
    {
        if (_config is null)
        {
            return;
        }

        _config?.Adapter?.NotifyItemInserted(position);
    }

    public IMvxCommand<TItemModel>? SwipedLeftItemCommand { get; set; }

    public IMvxCommand<TItemModel>? SwipedRightItemCommand { get; set; }

    private sealed class SwipeItemTouchHelperCallback : ItemTouchHelper.Callback
    {
        private readonly SwipeItemConfig? _config;
        private readonly SwipeableRecyclerView<TItemModel> _recyclerView;

        public SwipeItemTouchHelperCallback(
            SwipeableRecyclerView<TItemModel> recyclerView, SwipeItemConfig config)
        {
            _recyclerView = recyclerView;
            _config = config;
        }

        /// <summary>
        /// An item must move past 35% of its width to count as swiped, e.g. 350 px on a 1000 px
        /// row.
        /// </summary>
        public override float GetSwipeThreshold(RecyclerView.ViewHolder viewHolder) => 0.35f;

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            int dragFlags = 0;

            if (_config!.SwipeLeftConfigured)
            {
                dragFlags |= ItemTouchHelper.Left;
            }

            if (_config!.SwipeRightConfigured)
            {
                dragFlags |= ItemTouchHelper.Right;
            }

            // No drag directions are allowed and the combined value is passed as swipe flags, so
            // items cannot be reordered.
            return MakeMovementFlags(0, dragFlags);
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            return false;
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            RecyclerViewSwiper swiper = new(c, viewHolder, dX, actionState);
            swiper.Draw(_config!);

            base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            var recyclerViewHolder = viewHolder as MvxRecyclerViewHolder;

            if(direction == ItemTouchHelper.Left)
            {
                // The holder must be an MvxRecyclerViewHolder whose DataContext is a TItemModel,
                // otherwise the cast fails; a null command is skipped.
                _recyclerView.SwipedLeftItemCommand?.Execute((TItemModel)recyclerViewHolder!.DataContext);
            }
            else
            {
                _recyclerView.SwipedRightItemCommand?.Execute((TItemModel)recyclerViewHolder!.DataContext);
            }

            // The removal notice comes after the command and uses the holder's current adapter
            // position; with no adapter in the config, nothing is notified.
            _config?.Adapter?.NotifyItemRemoved(viewHolder.AbsoluteAdapterPosition);
        }
    }
}
