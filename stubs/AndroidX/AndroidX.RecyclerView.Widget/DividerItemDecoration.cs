// Stand-in for the AndroidX RecyclerView binding (androidx.recyclerview.widget.DividerItemDecoration): keeps
// its orientation and divider drawable; nothing is drawn.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/DividerItemDecoration", DoNotGenerateAcw = true)]
	public partial class DividerItemDecoration : RecyclerView.ItemDecoration
	{
		public const int Horizontal = RecyclerView.Horizontal;
		public const int Vertical = RecyclerView.Vertical;

		public DividerItemDecoration (Context context, int orientation)
		{
			SetOrientation (orientation);
		}

		protected DividerItemDecoration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Orientation { get; private set; }

		public virtual Drawable Drawable { get; set; }

		public virtual void SetDrawable (Drawable drawable) => Drawable = drawable;

		public virtual void SetOrientation (int orientation)
		{
			if (orientation != Horizontal && orientation != Vertical)
				throw new Java.Lang.IllegalArgumentException ("Invalid orientation. It should be either HORIZONTAL or VERTICAL");
			Orientation = orientation;
		}

		public override void GetItemOffsets (Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
		{
			// Always zero here; AndroidX reserves the divider drawable's height below each item
			// (vertical) or its width beside each item (horizontal).
			outRect.Set (0, 0, 0, 0);
		}
	}
}
