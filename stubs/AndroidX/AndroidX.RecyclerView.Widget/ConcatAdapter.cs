// Stand-in for the AndroidX RecyclerView binding (androidx.recyclerview.widget.ConcatAdapter): one adapter showing
// the items of several, one after the other. Each child keeps its own view types (they get types of their own
// here, so two children's type 0 never share holders), creates and binds its holders with its own positions,
// and its change notices reach the recycler view at its items' place in the whole.
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/ConcatAdapter", DoNotGenerateAcw = true)]
	public sealed class ConcatAdapter : RecyclerView.Adapter
	{
		readonly List<RecyclerView.Adapter> adapters = new List<RecyclerView.Adapter> ();
		readonly List<(RecyclerView.Adapter Adapter, int ViewType)> viewTypes = new List<(RecyclerView.Adapter, int)> ();

		public ConcatAdapter (params RecyclerView.Adapter [] adapters)
		{
			foreach (var adapter in adapters ?? new RecyclerView.Adapter [0])
				AddAdapter (adapter);
		}

		/// <summary>The child adapters, in the order their items are shown.</summary>
		public IList<RecyclerView.Adapter> Adapters => adapters.ToList ();

		public bool AddAdapter (RecyclerView.Adapter adapter)
		{
			if (adapter == null)
				throw new Java.Lang.IllegalArgumentException ("adapter may not be null");
			if (adapters.Contains (adapter))
				return false;
			var start = ItemCount;
			adapters.Add (adapter);
			adapter.RegisterAdapterDataObserver (new ChildObserver (this, adapter));
			if (adapter.ItemCount > 0)
				NotifyItemRangeInserted (start, adapter.ItemCount);
			return true;
		}

		public override int ItemCount => adapters.Sum (a => a.ItemCount);

		public override int GetItemViewType (int position)
		{
			var (adapter, local) = Find (position);
			var key = (adapter, adapter.GetItemViewType (local));
			var index = viewTypes.IndexOf (key);
			if (index < 0) {
				viewTypes.Add (key);
				index = viewTypes.Count - 1;
			}
			return index;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
		{
			if (viewType < 0 || viewType >= viewTypes.Count)
				throw new Java.Lang.IllegalArgumentException ("Cannot find the wrapper for global view type " + viewType);
			var (adapter, local) = viewTypes [viewType];
			return adapter.OnCreateViewHolder (parent, local);
		}

		public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
		{
			var (adapter, local) = Find (position);
			adapter.OnBindViewHolder (holder, local);
		}

		// The child adapter holding the position, and the position within it.
		(RecyclerView.Adapter Adapter, int Local) Find (int position)
		{
			var local = position;
			foreach (var adapter in adapters) {
				if (local < adapter.ItemCount)
					return (adapter, local);
				local -= adapter.ItemCount;
			}
			throw new Java.Lang.IllegalArgumentException ("Cannot find wrapper for " + position);
		}

		int Offset (RecyclerView.Adapter child)
		{
			var offset = 0;
			foreach (var adapter in adapters) {
				if (adapter == child)
					break;
				offset += adapter.ItemCount;
			}
			return offset;
		}

		sealed class ChildObserver : RecyclerView.AdapterDataObserver
		{
			readonly ConcatAdapter owner;
			readonly RecyclerView.Adapter child;

			public ChildObserver (ConcatAdapter owner, RecyclerView.Adapter child)
			{
				this.owner = owner;
				this.child = child;
			}

			public override void OnChanged () => owner.NotifyDataSetChanged ();
			public override void OnItemRangeChanged (int positionStart, int itemCount) => owner.NotifyItemRangeChanged (owner.Offset (child) + positionStart, itemCount);
			public override void OnItemRangeInserted (int positionStart, int itemCount) => owner.NotifyItemRangeInserted (owner.Offset (child) + positionStart, itemCount);
			public override void OnItemRangeRemoved (int positionStart, int itemCount) => owner.NotifyItemRangeRemoved (owner.Offset (child) + positionStart, itemCount);

			public override void OnItemRangeMoved (int fromPosition, int toPosition, int itemCount)
			{
				var offset = owner.Offset (child);
				for (var i = 0; i < itemCount; i++)
					owner.NotifyItemMoved (offset + fromPosition + i, offset + toPosition + i);
			}
		}
	}
}
