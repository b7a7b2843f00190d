// Stand-in for the Android host's Mono.Android surface (android.view.View): the minimum-size setters the
// reservation screen calls on the map view it makes; they keep the value in MinimumWidth / MinimumHeight.
namespace Android.Views
{
	public partial class View
	{
		public virtual void SetMinimumWidth (int minWidth) => MinimumWidth = minWidth;

		public virtual void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;
	}
}
