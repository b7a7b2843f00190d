// Stand-in for the Android host's Mono.Android surface (android.widget.RelativeLayout, its LayoutParams and
// LayoutRules): the rules a child's parameters are given are kept.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum LayoutRules
	{
		LeftOf = 0,
		RightOf = 1,
		Above = 2,
		Below = 3,
		AlignBaseline = 4,
		AlignLeft = 5,
		AlignTop = 6,
		AlignRight = 7,
		AlignBottom = 8,
		AlignParentLeft = 9,
		AlignParentTop = 10,
		AlignParentRight = 11,
		AlignParentBottom = 12,
		CenterInParent = 13,
		CenterHorizontal = 14,
		CenterVertical = 15,
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : ViewGroup
	{
		public const int True = -1;

		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		[Register ("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			/// <summary>
			/// The rules are only stored; no measuring in this class reads them.
			/// </summary>
			readonly int [] rules = new int [22];

			public LayoutParams (int w, int h) : base (w, h) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public void AddRule (LayoutRules verb) => rules [(int) verb] = True;

			public void AddRule (LayoutRules verb, int subject) => rules [(int) verb] = subject;

			public void RemoveRule (LayoutRules verb) => rules [(int) verb] = 0;

			/// <summary>
			/// A copy is returned, so writing to it changes no rule; Android returns the array
			/// itself.
			/// </summary>
			public int [] GetRules () => (int []) rules.Clone ();
		}
	}
}
