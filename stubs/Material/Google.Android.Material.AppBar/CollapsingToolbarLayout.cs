// Stand-in for the Material Components binding (com.google.android.material.appbar.CollapsingToolbarLayout): a
// frame that keeps its title, whether the title is shown, and its title text appearances.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.AppBar
{
	[Register ("com/google/android/material/appbar/CollapsingToolbarLayout", DoNotGenerateAcw = true)]
	public partial class CollapsingToolbarLayout : FrameLayout
	{
		public CollapsingToolbarLayout (Context context) : base (context) { }
		public CollapsingToolbarLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CollapsingToolbarLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CollapsingToolbarLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Returns the title even while TitleEnabled is false; Material's getTitle gives null when
		/// the collapsing title is disabled.
		/// </summary>
		public virtual string Title { get; private set; }

		public virtual void SetTitle (string title) => Title = title;

		public virtual bool TitleEnabled { get; set; } = true;

		public virtual int ExpandedTitleTextAppearance { get; private set; }

		public virtual int CollapsedTitleTextAppearance { get; private set; }

		public virtual void SetExpandedTitleTextAppearance (int resId) => ExpandedTitleTextAppearance = resId;

		public virtual void SetCollapsedTitleTextAppearance (int resId) => CollapsedTitleTextAppearance = resId;
	}
}
