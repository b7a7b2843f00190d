// Stand-in for the AndroidX Core binding (androidx.core.widget.NestedScrollView): a frame whose scroll position is
// kept; a change of it tells the ScrollChange handlers (with this class's own event arguments, as the binding
// has them). Nothing is animated here, so a smooth scroll (over a given time too) scrolls at once.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Core.Widget
{
	[Register ("androidx/core/widget/NestedScrollView", DoNotGenerateAcw = true)]
	public class NestedScrollView : FrameLayout
	{
		public NestedScrollView (Context context) : base (context) { }
		public NestedScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public NestedScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected NestedScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new event EventHandler<ScrollChangeEventArgs> ScrollChange;

		protected override void OnScrollChanged (int l, int t, int oldl, int oldt)
		{
			base.OnScrollChanged (l, t, oldl, oldt);
			ScrollChange?.Invoke (this, new ScrollChangeEventArgs (this, l, t, oldl, oldt));
		}

		public void SmoothScrollBy (int dx, int dy) => ScrollBy (dx, dy);

		public void SmoothScrollBy (int dx, int dy, int scrollDurationMs) => ScrollBy (dx, dy);

		public new partial class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs (NestedScrollView v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
			{
				V = v;
				ScrollX = scrollX;
				ScrollY = scrollY;
				OldScrollX = oldScrollX;
				OldScrollY = oldScrollY;
			}

			public NestedScrollView V { get; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}
	}
}
