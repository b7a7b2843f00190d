// Stand-in for the AndroidX ConstraintLayout binding (androidx.constraintlayout.widget.ConstraintLayout): the
// minimum height, kept as the view's.
namespace AndroidX.ConstraintLayout.Widget
{
	public partial class ConstraintLayout
	{
		public virtual int MinHeight {
			get => MinimumHeight;
			set => MinimumHeight = value;
		}
	}
}
