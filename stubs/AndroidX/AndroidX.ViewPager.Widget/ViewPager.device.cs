// Stand-in for the AndroidX ViewPager binding (androidx.viewpager.widget.ViewPager): which of its pages is on
// screen, for the device stand-in's screen (the real pager shows the current page and keeps the ones beside it
// made but off screen).
using System.Linq;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
	public partial class ViewPager
	{
		// Whether the child is the view of the current page.
		public bool IsCurrentPageView (View child)
		{
			var current = items.FirstOrDefault (i => i.Position == currentItem);
			return adapter != null && current.Object != null && adapter.IsViewFromObject (child, current.Object);
		}
	}
}
