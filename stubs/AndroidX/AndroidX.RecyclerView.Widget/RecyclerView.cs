// Stand-in for the AndroidX RecyclerView binding (androidx.recyclerview.widget.RecyclerView with its Adapter,
// ViewHolder, AdapterDataObserver, LayoutManager, ItemDecoration and State). The view does not scroll: its
// children are the item views of every position of its adapter, in order, each made by the adapter's
// OnCreateViewHolder and filled by OnBindViewHolder; the adapter's change notices insert, remove, move or
// rebind those children (a whole change rebuilds them, reusing the holders of each view type), so the device
// can list the items and tap one (GetChildAt(n).PerformClick()). As it is laid out (attached to a window, and
// at each layout of its tree) its rows are made again from the adapter's item count where they no longer
// match it; a notice the rows already show adds or removes none. Invalidating the item decorations asks for a
// layout, at which the real view measures their offsets again (the device does not).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : ViewGroup
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;
		public const int NoPosition = -1;

		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		readonly List<ItemDecoration> decorations = new List<ItemDecoration> ();
		readonly DataObserver observer;
		Adapter adapter;
		LayoutManager layout;

		public RecyclerView (Context context) : this (context, null) { }

		public RecyclerView (Context context, IAttributeSet attrs) : this (context, attrs, 0) { }

		public RecyclerView (Context context, IAttributeSet attrs, int defStyle)
			: base (context, attrs, defStyle)
		{
			observer = new DataObserver (this);
		}

		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
			observer = new DataObserver (this);
		}

		public State CurrentState => new State (adapter?.ItemCount ?? 0);

		public virtual Adapter GetAdapter () => adapter;

		public virtual void SetAdapter (Adapter newAdapter) => SwapAdapter (newAdapter, true);

		public virtual void SwapAdapter (Adapter newAdapter, bool removeAndRecycleExistingViews)
		{
			if (ReferenceEquals (adapter, newAdapter))
				return;
			var old = adapter;
			if (old != null) {
				old.UnregisterAdapterDataObserver (observer);
				old.OnDetachedFromRecyclerView (this);
			}
			// The removeAndRecycleExistingViews flag is ignored, so old holders are always
			// recycled; AndroidX keeps them for the new adapter when the flag is false.
			ClearHolders (true);
			adapter = newAdapter;
			if (newAdapter != null) {
				newAdapter.RegisterAdapterDataObserver (observer);
				newAdapter.OnAttachedToRecyclerView (this);
			}
			Rebuild ();
		}

		public virtual LayoutManager GetLayoutManager () => layout;

		public virtual void SetLayoutManager (LayoutManager layoutManager)
		{
			layout?.SetRecyclerView (null);
			layout = layoutManager;
			layout?.SetRecyclerView (this);
		}

		public virtual bool HasFixedSize { get; set; }

		public virtual void SetHasFixedSize (bool hasFixedSize) => HasFixedSize = hasFixedSize;

		/// <summary>
		/// Only the list changes here; AndroidX also marks the item offsets dirty and requests a
		/// layout.
		/// </summary>
		public virtual void AddItemDecoration (ItemDecoration decor) => decorations.Add (decor);

		public virtual void AddItemDecoration (ItemDecoration decor, int index) => decorations.Insert (index < 0 ? decorations.Count : index, decor);

		public virtual void RemoveItemDecoration (ItemDecoration decor) => decorations.Remove (decor);

		public int ItemDecorationCount => decorations.Count;

		public virtual void InvalidateItemDecorations () => RequestLayout ();

		public virtual void ScrollToPosition (int position) => layout?.ScrollToPosition (position);

		/// <summary>
		/// This jumps at once, as ScrollToPosition does; AndroidX animates the scroll.
		/// </summary>
		public virtual void SmoothScrollToPosition (int position) => layout?.ScrollToPosition (position);

		// ---- layout: the rows follow the adapter's item count ----

		LayoutListener layoutListener;

		protected override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			layoutListener ??= new LayoutListener (this);
			ViewTreeObserver.AddOnGlobalLayoutListener (layoutListener);
			LayOutRows ();
		}

		protected override void OnDetachedFromWindow ()
		{
			if (layoutListener != null)
				ViewTreeObserver.RemoveOnGlobalLayoutListener (layoutListener);
			base.OnDetachedFromWindow ();
		}

		void LayOutRows ()
		{
			if (holders.Count != (adapter?.ItemCount ?? 0))
				Rebuild ();
		}

		sealed class LayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
		{
			readonly RecyclerView owner;

			public LayoutListener (RecyclerView owner)
			{
				this.owner = owner;
			}

			public void OnGlobalLayout () => owner.LayOutRows ();
		}

		// ---- children and holders ----

		public virtual ViewHolder GetChildViewHolder (View child) => holders.FirstOrDefault (h => ReferenceEquals (h.ItemView, child));

		public virtual int GetChildAdapterPosition (View child) => GetChildViewHolder (child)?.Position ?? NoPosition;

		public virtual int GetChildLayoutPosition (View child) => GetChildAdapterPosition (child);

		public virtual ViewHolder FindViewHolderForAdapterPosition (int position) => position >= 0 && position < holders.Count ? holders [position] : null;

		public virtual ViewHolder FindViewHolderForLayoutPosition (int position) => FindViewHolderForAdapterPosition (position);

		// Every position again: the holders are taken off and handed out anew by view type.
		void Rebuild ()
		{
			var pool = ClearHolders (false);
			int count = adapter?.ItemCount ?? 0;
			for (int i = 0; i < count; i++)
				Insert (i, pool);
			foreach (var spare in pool.Values.SelectMany (q => q))
				adapter?.OnViewRecycled (spare);
		}

		Dictionary<int, Queue<ViewHolder>> ClearHolders (bool recycle)
		{
			var pool = new Dictionary<int, Queue<ViewHolder>> ();
			foreach (var holder in holders.ToArray ())
				Detach (holder);
			foreach (var holder in holders) {
				if (recycle) {
					adapter?.OnViewRecycled (holder);
					holder.Owner = null;
					continue;
				}
				if (!pool.TryGetValue (holder.ItemViewType, out var queue))
					pool [holder.ItemViewType] = queue = new Queue<ViewHolder> ();
				queue.Enqueue (holder);
			}
			holders.Clear ();
			return pool;
		}

		void Insert (int position, Dictionary<int, Queue<ViewHolder>> pool)
		{
			int type = adapter.GetItemViewType (position);
			ViewHolder holder = null;
			if (pool != null && pool.TryGetValue (type, out var queue) && queue.Count > 0)
				holder = queue.Dequeue ();
			holder ??= adapter.CreateViewHolder (this, type);
			holder.Owner = this;
			holders.Insert (position, holder);
			Renumber ();
			adapter.BindViewHolder (holder, position);
			AddViewInLayout (holder.ItemView, position, holder.ItemView.LayoutParameters ?? GenerateDefaultLayoutParams ());
			adapter.OnViewAttachedToWindow (holder);
		}

		void Detach (ViewHolder holder)
		{
			if (holder.ItemView.Parent == this) {
				RemoveView (holder.ItemView);
				adapter?.OnViewDetachedFromWindow (holder);
			}
		}

		void Renumber ()
		{
			for (int i = 0; i < holders.Count; i++)
				holders [i].Position = i;
		}

		void OnItemsChanged (int start, int count)
		{
			for (int i = start; i < start + count && i < holders.Count; i++)
				adapter.BindViewHolder (holders [i], i);
		}

		void OnItemsInserted (int start, int count)
		{
			if (start < 0 || start > holders.Count) {
				Rebuild ();
				return;
			}
			for (int i = 0; i < count && holders.Count < (adapter?.ItemCount ?? 0); i++)
				Insert (start + i, null);
		}

		void OnItemsRemoved (int start, int count)
		{
			for (int i = 0; i < count && start < holders.Count && holders.Count > (adapter?.ItemCount ?? 0); i++) {
				var holder = holders [start];
				Detach (holder);
				holders.RemoveAt (start);
				adapter?.OnViewRecycled (holder);
				holder.Owner = null;
			}
			Renumber ();
		}

		void OnItemsMoved (int from, int to, int count)
		{
			// A move of more than one item rebuilds every row here, whereas AndroidX throws an
			// IllegalArgumentException for such a move.
			if (count != 1 || from < 0 || from >= holders.Count || to < 0 || to >= holders.Count) {
				Rebuild ();
				return;
			}
			var holder = holders [from];
			Detach (holder);
			holders.RemoveAt (from);
			holders.Insert (to, holder);
			Renumber ();
			AddViewInLayout (holder.ItemView, to, holder.ItemView.LayoutParameters ?? GenerateDefaultLayoutParams ());
			adapter.OnViewAttachedToWindow (holder);
		}

		// Change notices may come from any thread; the children change on the main thread.
		void OnMainThread (Action action)
		{
			if (DeviceHost.IsMainThread)
				action ();
			else
				DeviceHost.RunOnMainThread (action);
		}

		sealed class DataObserver : AdapterDataObserver
		{
			readonly RecyclerView owner;

			public DataObserver (RecyclerView owner)
			{
				this.owner = owner;
			}

			public override void OnChanged () => owner.OnMainThread (owner.Rebuild);
			public override void OnItemRangeChanged (int positionStart, int itemCount) => owner.OnMainThread (() => owner.OnItemsChanged (positionStart, itemCount));
			public override void OnItemRangeInserted (int positionStart, int itemCount) => owner.OnMainThread (() => owner.OnItemsInserted (positionStart, itemCount));
			public override void OnItemRangeRemoved (int positionStart, int itemCount) => owner.OnMainThread (() => owner.OnItemsRemoved (positionStart, itemCount));
			public override void OnItemRangeMoved (int fromPosition, int toPosition, int itemCount) => owner.OnMainThread (() => owner.OnItemsMoved (fromPosition, toPosition, itemCount));
		}

		// ---- nested types ----

		[Register ("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
		public abstract partial class Adapter : Java.Lang.Object
		{
			readonly List<AdapterDataObserver> observers = new List<AdapterDataObserver> ();

			protected Adapter () { }
			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public abstract int ItemCount { get; }

			public bool HasStableIds { get; private set; }

			/// <summary>
			/// No check is made here; AndroidX throws an IllegalStateException if this is changed
			/// while observers are registered, so changing it after SetAdapter goes unnoticed in
			/// this stub.
			/// </summary>
			public virtual void SetHasStableIds (bool hasStableIds) => HasStableIds = hasStableIds;

			public virtual long GetItemId (int position) => NoPosition;

			public virtual int GetItemViewType (int position) => 0;

			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);

			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public virtual void OnBindViewHolder (ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder (holder, position);

			public ViewHolder CreateViewHolder (ViewGroup parent, int viewType)
			{
				var holder = OnCreateViewHolder (parent, viewType);
				// Only a null holder is caught here, with the message AndroidX uses for an item
				// view that already has a parent; that parent check is not made.
				if (holder == null)
					throw new Java.Lang.IllegalStateException ("ViewHolder views must not be attached when created.");
				holder.ItemViewType = viewType;
				return holder;
			}

			public void BindViewHolder (ViewHolder holder, int position)
			{
				holder.Position = position;
				if (HasStableIds)
					holder.ItemId = GetItemId (position);
				// The payloads are always empty here, so a payload given to NotifyItemChanged
				// never reaches OnBindViewHolder, unlike AndroidX, which passes it through.
				OnBindViewHolder (holder, position, new List<Java.Lang.Object> ());
			}

			public virtual void OnViewRecycled (Java.Lang.Object holder)
			{
			}

			public virtual void OnViewAttachedToWindow (Java.Lang.Object holder)
			{
			}

			public virtual void OnViewDetachedFromWindow (Java.Lang.Object holder)
			{
			}

			public virtual void OnAttachedToRecyclerView (RecyclerView recyclerView)
			{
			}

			public virtual void OnDetachedFromRecyclerView (RecyclerView recyclerView)
			{
			}

			public virtual void RegisterAdapterDataObserver (AdapterDataObserver observer)
			{
				lock (observers)
					observers.Add (observer);
			}

			public virtual void UnregisterAdapterDataObserver (AdapterDataObserver observer)
			{
				lock (observers)
					observers.Remove (observer);
			}

			void Tell (Action<AdapterDataObserver> notice)
			{
				AdapterDataObserver [] current;
				lock (observers)
					current = observers.ToArray ();
				foreach (var o in current)
					notice (o);
			}

			public void NotifyDataSetChanged () => Tell (o => o.OnChanged ());
			public void NotifyItemChanged (int position) => Tell (o => o.OnItemRangeChanged (position, 1));
			public void NotifyItemChanged (int position, Java.Lang.Object payload) => Tell (o => o.OnItemRangeChanged (position, 1, payload));
			public void NotifyItemRangeChanged (int positionStart, int itemCount) => Tell (o => o.OnItemRangeChanged (positionStart, itemCount));
			public void NotifyItemInserted (int position) => Tell (o => o.OnItemRangeInserted (position, 1));
			public void NotifyItemRangeInserted (int positionStart, int itemCount) => Tell (o => o.OnItemRangeInserted (positionStart, itemCount));
			public void NotifyItemRemoved (int position) => Tell (o => o.OnItemRangeRemoved (position, 1));
			public void NotifyItemRangeRemoved (int positionStart, int itemCount) => Tell (o => o.OnItemRangeRemoved (positionStart, itemCount));
			public void NotifyItemMoved (int fromPosition, int toPosition) => Tell (o => o.OnItemRangeMoved (fromPosition, toPosition, 1));
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$AdapterDataObserver", DoNotGenerateAcw = true)]
		public abstract partial class AdapterDataObserver : Java.Lang.Object
		{
			protected AdapterDataObserver () { }
			protected AdapterDataObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void OnChanged ()
			{
			}

			public virtual void OnItemRangeChanged (int positionStart, int itemCount)
			{
			}

			public virtual void OnItemRangeChanged (int positionStart, int itemCount, Java.Lang.Object payload) => OnItemRangeChanged (positionStart, itemCount);

			public virtual void OnItemRangeInserted (int positionStart, int itemCount)
			{
			}

			public virtual void OnItemRangeRemoved (int positionStart, int itemCount)
			{
			}

			public virtual void OnItemRangeMoved (int fromPosition, int toPosition, int itemCount)
			{
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
		public abstract partial class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView)
			{
				ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException ("itemView may not be null");
			}

			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public View ItemView { get; }

			internal RecyclerView Owner { get; set; }

			internal int Position { get; set; } = NoPosition;

			public int ItemViewType { get; internal set; }

			public long ItemId { get; internal set; } = NoPosition;

			public int AdapterPosition => Owner == null ? NoPosition : Position;

			public int BindingAdapterPosition => AdapterPosition;

			public int AbsoluteAdapterPosition => AdapterPosition;

			public int LayoutPosition => Position;

			public int OldPosition => NoPosition;

			public bool IsRecyclable { get; private set; } = true;

			/// <summary>
			/// The flag is only stored here; Rebuild and SwapAdapter still reuse and recycle such
			/// holders, which AndroidX does not do for a holder marked not recyclable.
			/// </summary>
			public void SetIsRecyclable (bool recyclable) => IsRecyclable = recyclable;
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
		public abstract partial class LayoutManager : Java.Lang.Object
		{
			protected LayoutManager () { }
			protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			protected RecyclerView RecyclerView { get; private set; }

			internal void SetRecyclerView (RecyclerView recyclerView) => RecyclerView = recyclerView;

			public int ItemCount => RecyclerView?.GetAdapter ()?.ItemCount ?? 0;

			public int ChildCount => RecyclerView?.ChildCount ?? 0;

			public View GetChildAt (int index) => RecyclerView?.GetChildAt (index);

			public virtual View FindViewByPosition (int position) => RecyclerView?.FindViewHolderForAdapterPosition (position)?.ItemView;

			public virtual int GetPosition (View view) => RecyclerView?.GetChildAdapterPosition (view) ?? NoPosition;

			public virtual void ScrollToPosition (int position)
			{
			}

			public virtual bool CanScrollHorizontally () => false;

			public virtual bool CanScrollVertically () => false;
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
		public abstract partial class ItemDecoration : Java.Lang.Object
		{
			protected ItemDecoration () { }
			protected ItemDecoration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void GetItemOffsets (Rect outRect, View view, RecyclerView parent, State state) => outRect.Set (0, 0, 0, 0);

			public virtual void OnDraw (Canvas c, RecyclerView parent, State state)
			{
			}

			public virtual void OnDrawOver (Canvas c, RecyclerView parent, State state)
			{
			}
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$State", DoNotGenerateAcw = true)]
		public partial class State : Java.Lang.Object
		{
			public State () { }

			internal State (int itemCount)
			{
				ItemCount = itemCount;
			}

			protected State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public int ItemCount { get; }
		}
	}
}
