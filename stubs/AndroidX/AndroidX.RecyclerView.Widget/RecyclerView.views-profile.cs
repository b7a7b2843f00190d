// Stand-in for the AndroidX RecyclerView binding (RecyclerView.invalidateItemDecorations): asks for the
// decorations' offsets again at the next layout, which the device does not do.
namespace AndroidX.RecyclerView.Widget
{
	public partial class RecyclerView
	{
		public virtual void InvalidateItemDecorations () => RequestLayout ();
	}
}
