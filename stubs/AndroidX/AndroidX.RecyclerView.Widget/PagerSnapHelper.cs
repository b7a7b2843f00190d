// Stand-in for the AndroidX RecyclerView binding (androidx.recyclerview.widget.SnapHelper and PagerSnapHelper):
// attached to a list it is kept; nothing scrolls here, so the list rests on its first shown item.
using System;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/SnapHelper", DoNotGenerateAcw = true)]
	public abstract partial class SnapHelper : Java.Lang.Object
	{
		protected SnapHelper () { }
		protected SnapHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected RecyclerView RecyclerView { get; private set; }

		public virtual void AttachToRecyclerView (RecyclerView recyclerView) => RecyclerView = recyclerView;

		// The item the list rests on: the first one shown.
		public virtual View FindSnapView (RecyclerView.LayoutManager layoutManager) =>
			layoutManager is LinearLayoutManager linear ? linear.FindViewByPosition (linear.FindFirstVisibleItemPosition ()) : layoutManager?.GetChildAt (0);
	}

	[Register ("androidx/recyclerview/widget/PagerSnapHelper", DoNotGenerateAcw = true)]
	public partial class PagerSnapHelper : SnapHelper
	{
		public PagerSnapHelper () { }
		protected PagerSnapHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
