// Stand-in for the Android host's Mono.Android surface (android.graphics.drawable.Drawable and ColorDrawable):
// drawables are kept on views, not drawn; a drawable made from a resource keeps the resource id.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
		protected Drawable ()
		{
		}

		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int Alpha { get; set; } = 255;

		public virtual int IntrinsicWidth => -1;

		public virtual int IntrinsicHeight => -1;

		public Rect Bounds { get; private set; } = new Rect ();

		public void SetBounds (int left, int top, int right, int bottom) => Bounds = new Rect (left, top, right, bottom);

		public virtual ColorFilter ColorFilter { get; private set; }

		public virtual void SetColorFilter (ColorFilter colorFilter) => ColorFilter = colorFilter;

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter (color, mode);

		public virtual void Draw (Canvas canvas)
		{
		}

		/// <summary>
		/// Here tinting sets a SrcIn colour filter, so ColorFilter then returns it; in Android, the
		/// base Drawable's setTint leaves the colour filter unchanged.
		/// </summary>
		public virtual void SetTint (int tintColor) => SetColorFilter (new Color (tintColor), PorterDuff.Mode.SrcIn);

		public virtual Drawable Mutate () => this;
	}

	// A drawable read from a resource: the device has no art, so it is known by its id.
	sealed partial class ResourceDrawable : Drawable
	{
		public ResourceDrawable (int resourceId)
		{
			ResourceId = resourceId;
		}

		public int ResourceId { get; }
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable ()
		{
		}

		public ColorDrawable (Color color)
		{
			Color = color;
		}

		protected ColorDrawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Color Color { get; set; }
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public partial class BitmapDrawable : Drawable
	{
		/// <summary>
		/// The resources are ignored, so no target density is taken from them as Android does.
		/// </summary>
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		protected BitmapDrawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Bitmap Bitmap { get; }

		public override int IntrinsicWidth => Bitmap?.Width ?? -1;

		public override int IntrinsicHeight => Bitmap?.Height ?? -1;
	}
}
