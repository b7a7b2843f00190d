// Stand-in for the Material Components binding (com.google.android.material.navigation.NavigationView): the
// frame of a navigation drawer.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.Navigation
{
	[Register ("com/google/android/material/navigation/NavigationView", DoNotGenerateAcw = true)]
	public partial class NavigationView : FrameLayout
	{
		/// <summary>
		/// Unlike the Material view, construction inflates no menu or header.
		/// </summary>
		public NavigationView (Context context) : base (context) { }
		public NavigationView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public NavigationView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected NavigationView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
