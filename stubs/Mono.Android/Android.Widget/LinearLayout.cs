// Stand-in for the Android host's Mono.Android surface (android.widget.LinearLayout, its LayoutParams and
// Orientation).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Orientation Orientation { get; set; } = Orientation.Horizontal;

		public virtual GravityFlags Gravity { get; set; }

		public virtual float WeightSum { get; set; } = -1f;

		/// <summary>
		/// Stored as given here, and a new layout starts with no gravity. Android starts at Start |
		/// Top, and adds Start when no horizontal gravity is set and Top when no vertical one is.
		/// </summary>
		public virtual void SetGravity (GravityFlags gravity) => Gravity = gravity;

		// Its children one after another along the orientation: as long as they are together, as wide as the widest.
		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			bool vertical = Orientation == Orientation.Vertical;
			int along = 0, across = 0;
			for (int i = 0; i < ChildCount; i++) {
				var child = GetChildAt (i);
				if (child.Visibility == ViewStates.Gone)
					continue;
				// Weight and WeightSum play no part in measuring here; Android shares the leftover
				// space among children by their weight.
				MeasureChildWithMargins (child, widthMeasureSpec, vertical ? 0 : along, heightMeasureSpec, vertical ? along : 0);
				var m = child.LayoutParameters as MarginLayoutParams;
				int w = child.MeasuredWidth + (m?.LeftMargin ?? 0) + (m?.RightMargin ?? 0);
				int h = child.MeasuredHeight + (m?.TopMargin ?? 0) + (m?.BottomMargin ?? 0);
				along += vertical ? h : w;
				across = Math.Max (across, vertical ? w : h);
			}
			int width = (vertical ? across : along) + PaddingLeft + PaddingRight;
			int height = (vertical ? along : across) + PaddingTop + PaddingBottom;
			SetMeasuredDimension (ResolveSize (Math.Max (width, SuggestedMinimumWidth), widthMeasureSpec),
				ResolveSize (Math.Max (height, SuggestedMinimumHeight), heightMeasureSpec));
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			Orientation == Orientation.Horizontal
				? new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
				: new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

		[Register ("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (int width, int height, float weight)
				: base (width, height)
			{
				Weight = weight;
			}

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public LayoutParams (ViewGroup.LayoutParams p) : base (p) { }

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public float Weight { get; set; }

			public GravityFlags Gravity { get; set; } = (GravityFlags) (-1);
		}
	}
}
