/*
 * Shows a horizontally swipeable strip of toasts pinned to the bottom of a CoordinatorLayout, with
 * a row of pagination dots under the cards. The constructor passes the `_toasts` list by reference
 * to `ToastsRecyclerView`, whose adapter reads that same list. So `UpdateData` changes the list in
 * place on the main thread and then notifies the adapter. A scroll listener tracks which card the
 * `PagerSnapHelper` has snapped to and redraws the dots when that card changes.
 * `UpdateBottomMargin` and `GetVisibleHeight` let the parent slide the whole strip off screen when
 * there are no toasts.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Misc.Toasts;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;
using Microsoft.Maui.ApplicationModel;
using Orientation = Android.Widget.Orientation;

namespace MelriFen.Android.Views.Misc.Toast
{
    public class ToastCarouselView : ConstraintLayout
    {
        /// <summary>
        /// Full height of the strip in pixels, from 95dp. Both the bottom-margin arithmetic and the
        /// initial layout height use it.
        /// </summary>
        private readonly int _viewHeight;
        private LinearLayout _pagination;
        private const float ToastViewHeight = 80f;
        private const float ToastCarouselBottomSpacing = 15f;
        private const float ToastCarouselHorizontalPaddingDp = 12f;
        private const float PaginationCircleDiameter = 6f;
        private const float PaginationSpacing = 9f;
        private ToastsRecyclerView _toastsRecyclerView;
        /// <summary>
        /// Adapter position of the card currently snapped into view. The scroll handler compares
        /// against it so the dots are rebuilt only when the position actually changes.
        /// </summary>
        private int _currentSnapPosition;

        /// <summary>
        /// Shared with the recycler adapter by reference, so it must be mutated in place and never
        /// reassigned.
        /// </summary>
        private readonly List<IToast> _toasts;

        public ToastCarouselView(Context context) : base(context)
        {
            _toasts = new List<IToast>();
            // Initialize runs before `_viewHeight` is set; it does not read that field.
            Initialize(context);
            _viewHeight = DensityHelper.DpToPx(95, context);

            // Fills the parent's width, is 95dp tall and sits on the parent's bottom edge; margins
            // applied later move it up or down from there.
            LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, _viewHeight)
            {
                Gravity = (int)GravityFlags.Bottom
            };
        }

        public void UpdateData(IEnumerable<IToast> toasts)
        {
            // cancel update if groups are identical
            if (toasts is not null
                    && _toasts is not null
                    && toasts.Count() == _toasts.Count()
                    && toasts.All(t => _toasts.Contains(t)))
            {
                return;
            }

            // Snapshot taken before dispatching, so the posted work uses the items as they were at
            // call time.
            var items = toasts.ToList();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Clear and AddRange keep the list instance the adapter holds; assigning a new
                // list would leave the adapter showing stale data.
                _toasts.Clear();
                _toasts.AddRange(items);
                _toastsRecyclerView?.GetAdapter()?.NotifyDataSetChanged();
                // Rebuilding the data moves the view back to the first card, so the tracked
                // position and the dots are reset to match.
                _currentSnapPosition = 0;
                UpdatePagination(_toasts.Count, _currentSnapPosition);
            });
        }

        /// <summary>
        /// Positions the strip relative to the parent's bottom edge. With no toasts the margin is
        /// -95dp, which pushes the strip fully below the edge. With toasts it is parentBottomMargin
        /// - 95dp + 95dp, so for parentBottomMargin = 40px the result is 40px and the strip sits
        /// just above that offset.
        /// </summary>
        public void UpdateBottomMargin(int parentBottomMargin)
        {
            var bottomMargin = -_viewHeight;
            if (_toasts.Count > 0)
            {
                bottomMargin = parentBottomMargin - _viewHeight + GetVisibleHeight();
            }

            var layoutParams = LayoutParameters as CoordinatorLayout.LayoutParams;
            layoutParams.SetMargins(0, 0, 0, bottomMargin);
            // Reassigning LayoutParameters makes Android apply the changed margins.
            LayoutParameters = layoutParams;
        }

        /// <summary>
        /// Return visible view's height without any bottom margins
        /// </summary>
        /// <returns>Visible view's height without any bottom margins</returns>
        public int GetVisibleHeight()
        {
            if (_toasts.Count > 0)
            {
                // Always 95dp, converted with the context of `MapView.Instance`.
                return DensityHelper.DpToPx(95, MapView.Instance.Context);
            }
            
            return 0;
        }
        
        private void Initialize(Context context)
        {
            // 12dp of side padding with ClipToPadding off lets neighbouring cards show in the
            // padding area while the snapped card is inset.
            var horizontalPadding = DensityHelper.DpToPx(ToastCarouselHorizontalPaddingDp, context);
            _toastsRecyclerView = new ToastsRecyclerView(context, _toasts)
            {
                ClipToPadding = false,
            };
            _toastsRecyclerView.SetPadding(horizontalPadding, 0, horizontalPadding, 0);
            var recyclerViewLayoutManager = new LinearLayoutManager(context, (int)Orientation.Horizontal, false);
            _toastsRecyclerView.SetLayoutManager(recyclerViewLayoutManager);

            // Snaps to one card per swipe, so the snapped card is the one the dots report.
            var snapHelper = new PagerSnapHelper();
            snapHelper.AttachToRecyclerView(_toastsRecyclerView);

            AddView(_toastsRecyclerView, new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            _pagination = new LinearLayout(context)
            {
                LayoutParameters = new ConstraintLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                {
                    TopToTop = ConstraintLayout.LayoutParams.ParentId,
                    LeftToLeft = ConstraintLayout.LayoutParams.ParentId,
                    RightToRight = ConstraintLayout.LayoutParams.ParentId,
                    TopMargin = DensityHelper.DpToPx(84.5f, context)
                }
            };
            AddView(_pagination);

            _toastsRecyclerView.ScrollChange += (_, _) =>
            {
                // Null while no card can be chosen as the snap target, for example with an empty
                // list.
                var view = snapHelper.FindSnapView(recyclerViewLayoutManager);

                if (view == null)
                {
                    return;
                }

                var snapPosition = recyclerViewLayoutManager.GetPosition(view);
                if (snapPosition == _currentSnapPosition)
                {
                    return;
                }

                _currentSnapPosition = snapPosition;
                UpdatePagination(_toasts.Count, _currentSnapPosition);
            };
        }

        /// <summary>
        /// Rebuilds the dot row from scratch: one dot per toast, with the dot at `primaryPosition`
        /// highlighted. With zero or one toast the row is left empty. The work is posted to the
        /// main thread because `UpdateData` calls this from already-posted work.
        /// </summary>
        private void UpdatePagination(int count, int primaryPosition)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _pagination.RemoveAllViews();
                if (count < 2)
                {
                    return;
                }

                for (int i = 0; i < count; i++)
                {
                    // Each dot is a 6dp CardView with a corner radius of 3dp, half its size, which
                    // makes it a circle. It gets 9dp of right margin except for the last dot, so
                    // the row has no trailing gap.
                    var view = new CardView(Context)
                    {
                        LayoutParameters = new FrameLayout.LayoutParams(DensityHelper.DpToPx(PaginationCircleDiameter, Context), DensityHelper.DpToPx(PaginationCircleDiameter, Context)) {
                            BottomMargin = 0,
                            LeftMargin = 0,
                            RightMargin = DensityHelper.DpToPx(i == count - 1 ? 0 : PaginationSpacing, Context),
                            TopMargin = 0,
                        }
                    };

                    var states = new int[][] {
                        new [] { Resource.Attribute.state_pressed }, 
                        new [] { -Resource.Attribute.state_pressed } 
                    };

                    var dotColor = i == primaryPosition
                        ? Color.ParseColor(Resources.GetString(Resource.Color.redPrimary500))
                        : Color.ParseColor(Resources.GetString(Resource.Color.redPrimary200));
                    // The pressed and unpressed states map to the same colour, so a dot never
                    // changes appearance on touch.
                    var colors = new int[] {
                        dotColor, 
                        dotColor, 
                    };
                    view.CardBackgroundColor = new ColorStateList(states, colors);
                    view.Radius = DensityHelper.DpToPx(3, Context);
                    view.Elevation = 0;

                    _pagination.AddView(view);
                }
            });
        }
    }
}
