/*
 * Tests whether the bottom edge of a container's first child lies within the container's visible
 * area.
 */
using Android.Graphics;
using Android.Widget;

namespace MelriFen.Android.Utils
{
    public static class FrameLayoutExtensions
    {
        /// <summary>
        /// GetDrawingRect includes the scroll offset. With scrollY 300 and height 800 the bottom is
        /// 1100, so a child at Y 0 with height 1000 counts as fully visible. A container with no
        /// child returns false.
        /// </summary>
        public static bool IsContentBottomFullyVisible(this FrameLayout scrollView)
        {
            var visibleBounds = new Rect();
            scrollView.GetDrawingRect(visibleBounds);

            var contentView = scrollView.GetChildAt(0);
            if (contentView == null)
            {
                return false;
            }
            else
            {
                float childVisibleHeight = contentView.GetY() + contentView.Height;   
                return visibleBounds.Bottom >= childVisibleHeight;
            }
        }

        /// <summary>
        /// Same test, but demands extra room: with offset 150 the bound above must reach 1150, so
        /// that example returns false.
        /// </summary>
        public static bool IsContentBottomFullyVisible(this FrameLayout scrollView, int appBarLayoutOffset)
        {
            var visibleBounds = new Rect();
            scrollView.GetDrawingRect(visibleBounds);

            var contentView = scrollView.GetChildAt(0);
            if (contentView == null)
            {
                return false;
            }
            else
            {
                float childVisibleHeight = contentView.GetY() + contentView.Height;   
                return visibleBounds.Bottom >= childVisibleHeight + appBarLayoutOffset;
            }
        }
    }
}
