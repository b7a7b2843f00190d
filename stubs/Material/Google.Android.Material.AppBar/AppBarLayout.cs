// Stand-in for the Material Components binding (com.google.android.material.appbar.AppBarLayout): a vertical
// group that keeps whether it is expanded; expanding or collapsing it moves its offset (0 expanded, minus the
// scroll range collapsed) and tells the OffsetChanged handlers. Nothing is measured, so the scroll range is 0
// unless the device sets one; nothing is animated, so with or without animation the offset moves at once.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.AppBar
{
	[Register ("com/google/android/material/appbar/AppBarLayout", DoNotGenerateAcw = true)]
	public class AppBarLayout : LinearLayout
	{
		int verticalOffset;

		public AppBarLayout (Context context) : base (context) { Orientation = Orientation.Vertical; }
		public AppBarLayout (Context context, IAttributeSet attrs) : base (context, attrs) { Orientation = Orientation.Vertical; }
		public AppBarLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Orientation = Orientation.Vertical; }
		protected AppBarLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int TotalScrollRange { get; set; }

		public virtual void SetExpanded (bool expanded)
		{
			int offset = expanded ? 0 : -TotalScrollRange;
			if (offset == verticalOffset)
				return;
			verticalOffset = offset;
			OffsetChanged?.Invoke (this, new OffsetChangedEventArgs (this, offset));
		}

		public virtual void SetExpanded (bool expanded, bool animate) => SetExpanded (expanded);

		public event EventHandler<OffsetChangedEventArgs> OffsetChanged;

		public partial class OffsetChangedEventArgs : EventArgs
		{
			public OffsetChangedEventArgs (AppBarLayout appBarLayout, int verticalOffset)
			{
				AppBarLayout = appBarLayout;
				VerticalOffset = verticalOffset;
			}

			public AppBarLayout AppBarLayout { get; }
			public int VerticalOffset { get; }
		}
	}
}
