// Stand-in for the AndroidX ViewPager binding (androidx.viewpager.widget.PagerAdapter): observers of the pages'
// source (a tab layout set up with the pager) are told of NotifyDataSetChanged together with the pager.
using Android.Database;

namespace AndroidX.ViewPager.Widget
{
	public abstract partial class PagerAdapter
	{
		public virtual void RegisterDataSetObserver (DataSetObserver observer) => PagerObserver += observer.OnChanged;

		public virtual void UnregisterDataSetObserver (DataSetObserver observer) => PagerObserver -= observer.OnChanged;
	}
}
