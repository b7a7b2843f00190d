// Stand-in for the Material Components binding (com.google.android.material.floatingactionbutton.FloatingActionButton):
// the host's image button under its Material name.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.FloatingActionButton
{
	[Register ("com/google/android/material/floatingactionbutton/FloatingActionButton", DoNotGenerateAcw = true)]
	public partial class FloatingActionButton : ImageButton
	{
		/// <summary>
		/// Unlike the Material button, construction applies no size, tint, elevation or shadow.
		/// </summary>
		public FloatingActionButton (Context context) : base (context) { }
		public FloatingActionButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FloatingActionButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected FloatingActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
