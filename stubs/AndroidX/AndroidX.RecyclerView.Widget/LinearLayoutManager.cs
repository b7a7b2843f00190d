// Stand-in for the AndroidX RecyclerView binding (androidx.recyclerview.widget.LinearLayoutManager): keeps its
// orientation and the position last scrolled to, which counts as the first item shown (every item is a child
// of the list; nothing is laid out).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
	public partial class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = RecyclerView.Horizontal;
		public const int Vertical = RecyclerView.Vertical;

		int firstShown;

		public LinearLayoutManager (Context context) : this (context, Vertical, false) { }

		public LinearLayoutManager (Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
			ReverseLayout = reverseLayout;
		}

		/// <summary>
		/// The attributes are ignored here, so orientation and reverseLayout set in a layout file
		/// don't reach this manager as they do in AndroidX.
		/// </summary>
		public LinearLayoutManager (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context) { }

		protected LinearLayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int Orientation { get; set; }

		public virtual bool ReverseLayout { get; set; }

		public virtual bool StackFromEnd { get; set; }

		public override bool CanScrollHorizontally () => Orientation == Horizontal;

		public override bool CanScrollVertically () => Orientation == Vertical;

		public override void ScrollToPosition (int position) => firstShown = position;

		/// <summary>
		/// The offset is ignored here; AndroidX places the item that many pixels from the start
		/// edge.
		/// </summary>
		public virtual void ScrollToPositionWithOffset (int position, int offset) => firstShown = position;

		int First => ItemCount == 0 ? RecyclerView.NoPosition : Math.Clamp (firstShown, 0, ItemCount - 1);

		public virtual int FindFirstVisibleItemPosition () => First;

		public virtual int FindFirstCompletelyVisibleItemPosition () => First;

		public virtual int FindLastVisibleItemPosition () => ItemCount - 1;

		public virtual int FindLastCompletelyVisibleItemPosition () => ItemCount - 1;
	}
}
