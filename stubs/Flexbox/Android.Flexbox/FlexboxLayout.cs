// Stand-in for the FlexboxLayout binding (com.google.android.flexbox.FlexboxLayout and its LayoutParams): a view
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

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		[Register ("com/google/android/flexbox/FlexboxLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}
