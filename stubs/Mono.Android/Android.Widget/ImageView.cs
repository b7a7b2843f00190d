// Stand-in for the Android host's Mono.Android surface (android.widget.ImageView and ImageButton): an image
// view keeps the image it was given (resource id, drawable or bitmap), its scale type and tint.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : Views.View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Drawable Drawable { get; private set; }

		public virtual void SetImageResource (int resId) => Drawable = resId == 0 ? null : Context?.GetDrawable (resId);

		public virtual void SetImageDrawable (Drawable drawable) => Drawable = drawable;

		/// <summary>
		/// The bitmap is wrapped with the system resources; Android uses the view's own context
		/// resources, so the bitmap's density can differ.
		/// </summary>
		public virtual void SetImageBitmap (Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable (Resources.System, bm);

		// Wraps its image: the drawable's own size, none without one.
		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			int width = Math.Max (Drawable?.IntrinsicWidth ?? 0, 0) + PaddingLeft + PaddingRight;
			int height = Math.Max (Drawable?.IntrinsicHeight ?? 0, 0) + PaddingTop + PaddingBottom;
			SetMeasuredDimension (ResolveSize (Math.Max (width, SuggestedMinimumWidth), widthMeasureSpec),
				ResolveSize (Math.Max (height, SuggestedMinimumHeight), heightMeasureSpec));
		}

		ScaleType scaleType = ScaleType.FitCenter;
		/// <summary>
		/// Only kept: neither this colour filter nor ImageTintList is applied to the drawable here,
		/// whereas Android applies both.
		/// </summary>
		Color? colorFilter;

		/// <summary>
		/// A null scale type is accepted here; Android throws a NullPointerException.
		/// </summary>
		public virtual void SetScaleType (ScaleType scaleType) => this.scaleType = scaleType;

		public virtual ScaleType GetScaleType () => scaleType;

		public virtual ColorStateList ImageTintList { get; set; }

		public void SetColorFilter (Color color) => colorFilter = color;

		public void ClearColorFilter () => colorFilter = null;

		[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed partial class ScaleType : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			ScaleType (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static ScaleType Matrix { get; } = new ScaleType ("MATRIX", 0);
			public static ScaleType FitXy { get; } = new ScaleType ("FIT_XY", 1);
			public static ScaleType FitStart { get; } = new ScaleType ("FIT_START", 2);
			public static ScaleType FitCenter { get; } = new ScaleType ("FIT_CENTER", 3);
			public static ScaleType FitEnd { get; } = new ScaleType ("FIT_END", 4);
			public static ScaleType Center { get; } = new ScaleType ("CENTER", 5);
			public static ScaleType CenterCrop { get; } = new ScaleType ("CENTER_CROP", 6);
			public static ScaleType CenterInside { get; } = new ScaleType ("CENTER_INSIDE", 7);

			public override string Name () => name;

			public override int Ordinal () => ordinal;

			public override string ToString () => name;
		}
	}

	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
