// Stand-in for the AndroidX ViewPager binding (androidx.viewpager.widget.ViewPager): a view group that keeps its
// adapter and current page and has the adapter make the pages around the current one (one on each side),
// drop the others and mark the current one as primary, as the real pager does on each change; the device
// turns pages by setting CurrentItem, which tells the PageSelected handlers of a new page. For the device's
// screen it tells which of its pages is on screen (the real pager shows the current page and keeps the ones
// beside it made but off screen).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
	[Register ("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int currentItem;
		readonly List<(int Position, Java.Lang.Object Object)> items = new List<(int, Java.Lang.Object)> ();

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int OffscreenPageLimit { get; set; } = 1;

		public virtual PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null) {
					adapter.PagerObserver = null;
					adapter.StartUpdate (this);
					foreach (var item in items)
						adapter.DestroyItem (this, item.Position, item.Object);
					adapter.FinishUpdate (this);
					items.Clear ();
				}
				adapter = value;
				currentItem = 0;
				if (adapter != null) {
					adapter.PagerObserver = DataSetChanged;
					Populate ();
				}
			}
		}

		public virtual int CurrentItem {
			get => currentItem;
			set {
				if (adapter == null || adapter.Count <= 0)
					return;
				int item = Math.Max (0, Math.Min (value, adapter.Count - 1));
				bool changed = item != currentItem;
				currentItem = item;
				Populate ();
				if (changed)
					PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
			}
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		// Whether the child is the view of the current page.
		public bool IsCurrentPageView (View child)
		{
			var current = items.FirstOrDefault (i => i.Position == currentItem);
			return adapter != null && current.Object != null && adapter.IsViewFromObject (child, current.Object);
		}

		// The adapter's pages changed: pages it says are gone are dropped, moved ones follow, then the pages are made again.
		void DataSetChanged ()
		{
			adapter.StartUpdate (this);
			for (int i = items.Count - 1; i >= 0; i--) {
				var item = items [i];
				int position = adapter.GetItemPosition (item.Object);
				if (position == PagerAdapter.PositionUnchanged)
					continue;
				if (position == PagerAdapter.PositionNone) {
					items.RemoveAt (i);
					adapter.DestroyItem (this, item.Position, item.Object);
					continue;
				}
				if (item.Position == currentItem)
					currentItem = position;
				items [i] = (position, item.Object);
			}
			adapter.FinishUpdate (this);
			currentItem = Math.Max (0, Math.Min (currentItem, adapter.Count - 1));
			Populate ();
		}

		void Populate ()
		{
			if (adapter == null)
				return;
			int count = adapter.Count;
			int first = Math.Max (0, currentItem - OffscreenPageLimit);
			int last = Math.Min (count - 1, currentItem + OffscreenPageLimit);
			adapter.StartUpdate (this);
			foreach (var item in items.Where (i => i.Position < first || i.Position > last).ToArray ()) {
				items.Remove (item);
				adapter.DestroyItem (this, item.Position, item.Object);
			}
			for (int position = first; position <= last; position++)
				if (!items.Any (i => i.Position == position))
					items.Add ((position, adapter.InstantiateItem (this, position)));
			var current = items.FirstOrDefault (i => i.Position == currentItem);
			if (count > 0 && current.Object != null)
				adapter.SetPrimaryItem (this, currentItem, current.Object);
			adapter.FinishUpdate (this);
		}
	
		public partial class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; }
		}
	}
}
