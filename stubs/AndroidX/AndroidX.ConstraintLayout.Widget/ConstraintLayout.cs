// Stand-in for the AndroidX ConstraintLayout binding (androidx.constraintlayout.widget.ConstraintLayout and its
// LayoutParams). A constraint layout is a view group that keeps its children and the constraints set on their
// layout parameters; it lays nothing out (the device does not measure). Its minimum height is kept as the view's.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
	[Register ("androidx/constraintlayout/widget/ConstraintLayout", DoNotGenerateAcw = true)]
	public class ConstraintLayout : ViewGroup
	{
		public ConstraintLayout (Context context) : base (context) { }
		public ConstraintLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ConstraintLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ConstraintLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ConstraintLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int MinHeight {
			get => MinimumHeight;
			set => MinimumHeight = value;
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		// A child's parameters become constraint layout parameters, as the real layout makes them. A group and the
		// views it names agree on visibility whichever is added last, as after the next layout.
		public override void OnViewAdded (View child)
		{
			base.OnViewAdded (child);
			if (child.LayoutParameters is not LayoutParams)
				child.LayoutParameters = new LayoutParams (child.LayoutParameters ?? GenerateDefaultLayoutParams ());
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is ConstraintHelper helper)
					helper.UpdatePreLayout (this);
		}

		[Register ("androidx/constraintlayout/widget/ConstraintLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public const int Unset = -1;
			public const int ParentId = 0;

			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public LayoutParams (ViewGroup.LayoutParams source)
				: base (source)
			{
				if (source is LayoutParams p) {
					LeftToLeft = p.LeftToLeft;
					LeftToRight = p.LeftToRight;
					RightToLeft = p.RightToLeft;
					RightToRight = p.RightToRight;
					TopToTop = p.TopToTop;
					TopToBottom = p.TopToBottom;
					BottomToTop = p.BottomToTop;
					BottomToBottom = p.BottomToBottom;
					StartToStart = p.StartToStart;
					StartToEnd = p.StartToEnd;
					EndToStart = p.EndToStart;
					EndToEnd = p.EndToEnd;
					GoneRightMargin = p.GoneRightMargin;
				}
			}

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public int LeftToLeft { get; set; } = Unset;
			public int LeftToRight { get; set; } = Unset;
			public int RightToLeft { get; set; } = Unset;
			public int RightToRight { get; set; } = Unset;
			public int TopToTop { get; set; } = Unset;
			public int TopToBottom { get; set; } = Unset;
			public int BottomToTop { get; set; } = Unset;
			public int BottomToBottom { get; set; } = Unset;
			public int StartToStart { get; set; } = Unset;
			public int StartToEnd { get; set; } = Unset;
			public int EndToStart { get; set; } = Unset;
			public int EndToEnd { get; set; } = Unset;
			// The right margin kept while the view the right side is constrained to is gone.
			public int GoneRightMargin { get; set; } = int.MinValue;
		}
	}
}
