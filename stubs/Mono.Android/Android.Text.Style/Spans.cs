// Stand-in for the Android host's Mono.Android surface (android.text.style spans: CharacterStyle,
// MetricAffectingSpan, ClickableSpan, ForegroundColorSpan, StyleSpan, TypefaceSpan, DynamicDrawableSpan and
// ImageSpan): each span keeps what it was made with; a clickable span's OnClick is what a tap on its text runs.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text.Style
{
	public enum SpanAlign
	{
		Bottom = 0,
		Baseline = 1,
		Center = 2,
	}

	[Register ("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
	public abstract partial class CharacterStyle : Java.Lang.Object
	{
		protected CharacterStyle ()
		{
		}

		protected CharacterStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void UpdateDrawState (TextPaint tp);
	}

	[Register ("android/text/style/MetricAffectingSpan", DoNotGenerateAcw = true)]
	public abstract partial class MetricAffectingSpan : CharacterStyle
	{
		protected MetricAffectingSpan ()
		{
		}

		protected MetricAffectingSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void UpdateMeasureState (TextPaint textPaint)
		{
		}
	}

	[Register ("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
	public abstract partial class ClickableSpan : CharacterStyle
	{
		protected ClickableSpan ()
		{
		}

		protected ClickableSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void OnClick (Views.View widget);

		// Links are underlined, as Android draws them.
		public override void UpdateDrawState (TextPaint ds)
		{
			// The paint's colour is left as it is, unlike Android, which also sets it to the
			// paint's link colour.
			ds.UnderlineText = true;
		}
	}

	[Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
	public partial class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color)
		{
			ForegroundColor = color.ToArgb ();
		}

		protected ForegroundColorSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ForegroundColor { get; }

		public override void UpdateDrawState (TextPaint textPaint) => textPaint.Color = new Color (ForegroundColor);
	}

	[Register ("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
	public partial class StyleSpan : MetricAffectingSpan
	{
		public StyleSpan (TypefaceStyle style)
		{
			Style = style;
		}

		protected StyleSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public TypefaceStyle Style { get; }

		/// <summary>
		/// Leaves the paint as it is, unlike Android, which makes its typeface bold or italic as
		/// Style says.
		/// </summary>
		public override void UpdateDrawState (TextPaint ds)
		{
		}
	}

	[Register ("android/text/style/TypefaceSpan", DoNotGenerateAcw = true)]
	public partial class TypefaceSpan : MetricAffectingSpan
	{
		public TypefaceSpan (string family)
		{
			Family = family;
		}

		protected TypefaceSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Family { get; }

		public override void UpdateDrawState (TextPaint ds)
		{
		}
	}

	[Register ("android/text/style/DynamicDrawableSpan", DoNotGenerateAcw = true)]
	public abstract partial class DynamicDrawableSpan : Java.Lang.Object
	{
		protected DynamicDrawableSpan (SpanAlign verticalAlignment)
		{
			VerticalAlignment = verticalAlignment;
		}

		protected DynamicDrawableSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public SpanAlign VerticalAlignment { get; }
	}

	[Register ("android/text/style/ImageSpan", DoNotGenerateAcw = true)]
	public partial class ImageSpan : DynamicDrawableSpan
	{
		readonly Context context;
		readonly int resourceId;

		public ImageSpan (Context context, int resourceId, SpanAlign verticalAlignment)
			: base (verticalAlignment)
		{
			this.context = context;
			this.resourceId = resourceId;
		}

		protected ImageSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Loads the drawable anew on each read but gives it no bounds, while Android sets them to
		/// the drawable's intrinsic size.
		/// </summary>
		public Graphics.Drawables.Drawable Drawable => context?.GetDrawable (resourceId);
	}
}
