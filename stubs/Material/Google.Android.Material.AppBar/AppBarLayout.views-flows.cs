// Stand-in for the Material Components binding (com.google.android.material.appbar.AppBarLayout): expanding or
// collapsing with or without animation; nothing is animated here, so the offset moves at once.
namespace Google.Android.Material.AppBar
{
	public partial class AppBarLayout
	{
		public virtual void SetExpanded (bool expanded, bool animate) => SetExpanded (expanded);
	}
}
