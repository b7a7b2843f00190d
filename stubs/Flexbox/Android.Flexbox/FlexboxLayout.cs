// Stand-in for the FlexboxLayout binding (com.google.android.flexbox.FlexboxLayout with its LayoutParams, FlexWrap): a view
// group that wraps its children into rows; nothing is laid out here, so it holds its children and their layout
// params like any view group.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Flexbox
{
	[Register ("com/google/android/flexbox/FlexboxLayout", DoNotGenerateAcw = true)]
	public partial class FlexboxLayout : ViewGroup
	{
		public FlexboxLayout (Context context) : base (context) { }
		public FlexboxLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FlexboxLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected FlexboxLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Whether children wrap onto new lines (a FlexWrap value).</summary>
		public virtual int FlexWrap { get; set; } = Flexbox.FlexWrap.NoWrap;

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		[Register ("com/google/android/flexbox/FlexboxLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}

	[Register ("com/google/android/flexbox/FlexWrap", DoNotGenerateAcw = true)]
	public static partial class FlexWrap
	{
		public const int NoWrap = 0;
		public const int Wrap = 1;
	}
}
