// Stand-in for the AndroidX CardView binding (androidx.cardview.widget.CardView): a frame whose card colour and
// corner radius are kept, not drawn.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
	[Register ("androidx/cardview/widget/CardView", DoNotGenerateAcw = true)]
	public partial class CardView : FrameLayout
	{
		public CardView (Context context) : base (context) { }
		public CardView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CardView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CardView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Null until set in this stub, unlike AndroidX, which starts it at the attribute or theme
		/// colour.
		/// </summary>
		public virtual ColorStateList CardBackgroundColor { get; set; }

		public virtual void SetCardBackgroundColor (int color) => CardBackgroundColor = ColorStateList.ValueOf (new Color (color));

		public virtual void SetCardBackgroundColor (ColorStateList color) => CardBackgroundColor = color;

		public virtual float Radius { get; set; }
	}
}
