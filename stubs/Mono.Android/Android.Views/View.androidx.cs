// Stand-in for the Android host's Mono.Android surface (android.view.View): whether the view takes part in nested
// scrolling, kept (ViewCompat.SetNestedScrollingEnabled and the app set it).
namespace Android.Views
{
	public partial class View
	{
		public virtual bool NestedScrollingEnabled { get; set; }
	}
}
