// Stand-in for the AndroidX CoordinatorLayout binding (androidx.coordinatorlayout.widget.CoordinatorLayout and
// its Behavior): the shell that Material's BottomSheetBehavior derives from; the layout itself stands beside
// this file.
namespace AndroidX.CoordinatorLayout.Widget
{
	public partial class CoordinatorLayout
	{
		public partial class Behavior
		{
		}
	}
}
