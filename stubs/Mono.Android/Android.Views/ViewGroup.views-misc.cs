// Stand-in for the Android host's Mono.Android surface (android.view.ViewGroup): whether children are drawn inside
// the padding only (kept; nothing is drawn here).
namespace Android.Views
{
	public abstract partial class ViewGroup
	{
		public virtual bool ClipToPadding { get; set; } = true;
	}
}
