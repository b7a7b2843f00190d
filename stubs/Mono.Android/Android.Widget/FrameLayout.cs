// Stand-in for the Android host's Mono.Android surface (android.widget.FrameLayout and its LayoutParams).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

		[Register ("android/widget/FrameLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (int width, int height, GravityFlags gravity)
				: base (width, height)
			{
				Gravity = gravity;
			}

			/// <summary>
			/// This stub does not read layout_gravity from the attributes, so Gravity stays -1;
			/// Android takes it from them.
			/// </summary>
			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			/// <summary>
			/// Gravity stays -1 even when the source is a FrameLayout one; Android copies it.
			/// </summary>
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public GravityFlags Gravity { get; set; } = (GravityFlags) (-1);
		}
	}
}
