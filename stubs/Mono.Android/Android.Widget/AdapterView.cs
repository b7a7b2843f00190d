// Stand-in for the Android host's Mono.Android surface (android.widget.AdapterView, AbsListView, ListView, the
// adapter interfaces, BaseAdapter and android.database.DataSetObserver). With no layout pass, a list view shows
// every item: when its adapter is set or tells of a change, it asks the adapter for each item's view and holds
// them as its children, after its header views and before its footer views; a child's index is its position, as
// in Android. The device picks an item with PerformItemClick.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace Android.Widget
{
	[Register ("android/widget/Adapter", "", "Android.Widget.IAdapterInvoker")]
	public partial interface IAdapter : IJavaObject, IJavaPeerable
	{
		int Count { get; }
		bool HasStableIds { get; }
		bool IsEmpty { get; }
		int ViewTypeCount { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		int GetItemViewType (int position);
		View GetView (int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver (DataSetObserver observer);
		void UnregisterDataSetObserver (DataSetObserver observer);
	}

	[Register ("android/widget/ListAdapter", "", "Android.Widget.IListAdapterInvoker")]
	public partial interface IListAdapter : IAdapter
	{
		bool AreAllItemsEnabled ();
		bool IsEnabled (int position);
	}

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly DataSetObservable observers = new DataSetObservable ();

		protected BaseAdapter ()
		{
		}

		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }
		public virtual bool HasStableIds => false;
		public virtual bool IsEmpty => Count == 0;
		public virtual int ViewTypeCount => 1;
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public virtual int GetItemViewType (int position) => 0;
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual bool AreAllItemsEnabled () => true;
		public virtual bool IsEnabled (int position) => true;

		public virtual void RegisterDataSetObserver (DataSetObserver observer) => observers.RegisterObserver (observer);

		public virtual void UnregisterDataSetObserver (DataSetObserver observer) => observers.UnregisterObserver (observer);

		public virtual void NotifyDataSetChanged () => observers.NotifyChanged ();

		public virtual void NotifyDataSetInvalidated () => observers.NotifyInvalidated ();
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;

		IOnItemClickListener onItemClickListener;

		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IOnItemClickListener OnItemClickListener {
			get => onItemClickListener;
			set => onItemClickListener = value;
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public virtual int Count => (RawAdapter as IAdapter)?.Count ?? 0;

		public virtual Java.Lang.Object GetItemAtPosition (int position) =>
			RawAdapter is IAdapter a && position >= 0 ? a.GetItem (position) : null;

		public virtual long GetItemIdAtPosition (int position) =>
			RawAdapter is IAdapter a && position >= 0 ? a.GetItemId (position) : long.MinValue;

		// The adapter of the list, as each kind of adapter view holds it.
		protected abstract Java.Lang.Object RawAdapter { get; set; }

		// The item's view at a position is told of the click, then the listener and the ItemClick handlers.
		public virtual bool PerformItemClick (View view, int position, long id)
		{
			bool handled = false;
			if (onItemClickListener != null) {
				onItemClickListener.OnItemClick (this, view, position, id);
				handled = true;
			}
			if (ItemClick != null) {
				ItemClick (this, new ItemClickEventArgs (this, view, position, id));
				handled = true;
			}
			return handled;
		}

		[Register ("android/widget/AdapterView$OnItemClickListener", "", "Android.Widget.AdapterView/IOnItemClickListenerInvoker")]
		public partial interface IOnItemClickListener : IJavaObject, IJavaPeerable
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract partial class AbsListView : AdapterView
	{
		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public partial class ListView : AbsListView
	{
		IListAdapter adapter;
		Observer observer;
		readonly List<View> headers = new List<View> ();
		readonly List<View> footers = new List<View> ();

		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected override Java.Lang.Object RawAdapter {
			get => adapter as Java.Lang.Object;
			set => Adapter = (IListAdapter) value;
		}

		public virtual IListAdapter Adapter {
			// Returns the adapter as it was set. Android wraps it with the headers and footers
			// once any are added, and its Count includes them; Count here leaves them out.
			get => adapter;
			set {
				if (adapter != null && observer != null)
					adapter.UnregisterDataSetObserver (observer);
				adapter = value;
				if (adapter != null)
					adapter.RegisterDataSetObserver (observer ??= new Observer (this));
				FillFromAdapter ();
			}
		}

		public int HeaderViewsCount => headers.Count;

		public int FooterViewsCount => footers.Count;

		public void AddHeaderView (View v) => AddHeaderView (v, null, true);

		public void AddHeaderView (View v, Java.Lang.Object data, bool isSelectable)
		{
			// The data and isSelectable arguments are ignored here and in AddFooterView, while
			// Android keeps them for that header's or footer's position.
			headers.Add (v);
			FillFromAdapter ();
		}

		public bool RemoveHeaderView (View v)
		{
			bool removed = headers.Remove (v);
			if (removed)
				FillFromAdapter ();
			return removed;
		}

		public void AddFooterView (View v) => AddFooterView (v, null, true);

		public void AddFooterView (View v, Java.Lang.Object data, bool isSelectable)
		{
			footers.Add (v);
			FillFromAdapter ();
		}

		public bool RemoveFooterView (View v)
		{
			bool removed = footers.Remove (v);
			if (removed)
				FillFromAdapter ();
			return removed;
		}

		// The headers, each item's view as the adapter gives it (reusing the view it had at that position), the footers.
		void FillFromAdapter ()
		{
			var old = new View [ChildCount];
			for (int i = 0; i < old.Length; i++)
				old [i] = GetChildAt (i);
			RemoveAllViewsInLayout ();
			foreach (var header in headers)
				AddChild (header);
			int count = adapter?.Count ?? 0;
			for (int i = 0; i < count; i++) {
				int at = headers.Count + i;
				// The old view at the same position is passed as convertView whatever its view
				// type, where Android hands back only a recycled view of the item's own type.
				var convert = at < old.Length && !headers.Contains (old [at]) && !footers.Contains (old [at]) ? old [at] : null;
				var child = adapter.GetView (i, convert, this);
				if (child != null)
					AddChild (child);
			}
			foreach (var footer in footers)
				AddChild (footer);
		}

		void AddChild (View child)
		{
			if (child.Parent is ViewGroup p)
				p.RemoveView (child);
			AddViewInLayout (child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams ());
		}

		// Positions count the headers first, as in Android.
		public override Java.Lang.Object GetItemAtPosition (int position)
		{
			// A header or footer position gives null here, where Android gives the data passed
			// with that header or footer.
			int index = position - headers.Count;
			return adapter != null && index >= 0 && index < adapter.Count ? adapter.GetItem (index) : null;
		}

		public override long GetItemIdAtPosition (int position)
		{
			int index = position - headers.Count;
			return adapter != null && index >= 0 && index < adapter.Count ? adapter.GetItemId (index) : -1;
		}

		public virtual int DividerHeight { get; set; }

		public virtual Graphics.Drawables.Drawable Divider { get; set; } = new Graphics.Drawables.ColorDrawable (Graphics.Color.Gray);

		/// <summary>
		/// Ignored here. Divider and DividerHeight are only kept, and no divider is drawn.
		/// </summary>
		public void SetFooterDividersEnabled (bool footerDividersEnabled)
		{
		}

		sealed class Observer : DataSetObserver
		{
			readonly WeakReference<ListView> list;

			public Observer (ListView list)
			{
				this.list = new WeakReference<ListView> (list);
			}

			public override void OnChanged ()
			{
				if (list.TryGetTarget (out var l))
					l.FillFromAdapter ();
			}

			public override void OnInvalidated () => OnChanged ();
		}
	}
}
