// Stand-in for the AndroidX RecyclerView binding (androidx.recyclerview.widget.ItemTouchHelper and its
// Callback): attached to a list it keeps the callback that says which swipes and drags the items allow;
// there are no touch gestures here, so no swipe starts by itself.
using System;
using Android.Graphics;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/ItemTouchHelper", DoNotGenerateAcw = true)]
	public partial class ItemTouchHelper : RecyclerView.ItemDecoration
	{
		public const int Up = 1;
		public const int Down = 2;
		public const int Left = 4;
		public const int Right = 8;
		public const int Start = 16;
		public const int End = 32;
		public const int ActionStateIdle = 0;
		public const int ActionStateSwipe = 1;
		public const int ActionStateDrag = 2;

		readonly Callback callback;
		RecyclerView recyclerView;

		public ItemTouchHelper (Callback callback)
		{
			this.callback = callback;
		}

		protected ItemTouchHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void AttachToRecyclerView (RecyclerView recyclerView)
		{
			if (ReferenceEquals (this.recyclerView, recyclerView))
				return;
			this.recyclerView?.RemoveItemDecoration (this);
			this.recyclerView = recyclerView;
			// This only registers the helper as a decoration; AndroidX also hooks touch and
			// child-attach listeners on the list here.
			recyclerView?.AddItemDecoration (this);
		}

		[Register ("androidx/recyclerview/widget/ItemTouchHelper$Callback", DoNotGenerateAcw = true)]
		public abstract partial class Callback : Java.Lang.Object
		{
			const int DirectionFlagCount = 8;

			protected Callback () { }
			protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public abstract int GetMovementFlags (RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

			public abstract bool OnMove (RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

			public abstract void OnSwiped (RecyclerView.ViewHolder viewHolder, int direction);

			public virtual float GetSwipeThreshold (RecyclerView.ViewHolder viewHolder) => 0.5f;

			/// <summary>
			/// Empty here; the AndroidX default moves the item view by dX and dY while it is swiped
			/// or dragged.
			/// </summary>
			public virtual void OnChildDraw (Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
			{
			}

			public static int MakeFlag (int actionState, int directions) => directions << (actionState * DirectionFlagCount);

			public static int MakeMovementFlags (int dragFlags, int swipeFlags) =>
				MakeFlag (ActionStateIdle, swipeFlags | dragFlags) | MakeFlag (ActionStateSwipe, swipeFlags) | MakeFlag (ActionStateDrag, dragFlags);
		}
	}
}
