// Stand-in for the Android host's Mono.Android surface (android.widget.ScrollView and HorizontalScrollView):
// frames whose scroll position is kept; scrolling tells the ScrollChange handlers.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Only Up (to the top) is handled and true is always returned; Android also scrolls to the
		/// bottom on Down and returns whether the view moved.
		/// </summary>
		public virtual bool FullScroll (FocusSearchDirection direction)
		{
			if (direction == FocusSearchDirection.Up)
				ScrollTo (ScrollX, 0);
			return true;
		}

		/// <summary>
		/// Jumps at once here; Android animates the scroll.
		/// </summary>
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);

		public void SmoothScrollBy (int dx, int dy) => ScrollBy (dx, dy);
	}

	[Register ("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
	public partial class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);

		public void SmoothScrollBy (int dx, int dy) => ScrollBy (dx, dy);
	}
}
