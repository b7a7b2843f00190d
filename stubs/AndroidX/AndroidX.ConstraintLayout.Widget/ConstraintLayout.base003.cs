// Stand-in for the AndroidX ConstraintLayout binding (androidx.constraintlayout.widget.ConstraintLayout): the
// four-argument constructor, and the minimum height, kept.
using Android.Content;
using Android.Util;

namespace AndroidX.ConstraintLayout.Widget
{
	public partial class ConstraintLayout
	{
		public ConstraintLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }

		public virtual int MinHeight {
			get => MinimumHeight;
			set => MinimumHeight = value;
		}
	}
}
