// Stand-in for the AndroidX Core binding (androidx.core.widget.NestedScrollView): a smooth scroll over a given
// time; nothing is animated here, so it scrolls at once.
namespace AndroidX.Core.Widget
{
	public partial class NestedScrollView
	{
		public void SmoothScrollBy (int dx, int dy, int scrollDurationMs) => ScrollBy (dx, dy);
	}
}
