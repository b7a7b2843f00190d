// Stand-in for the AndroidX DrawerLayout binding (androidx.drawerlayout.widget.DrawerLayout): the app names the
// type only to hand its assembly to MvvmCross's setup.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
	[Register ("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public partial class DrawerLayout : ViewGroup
	{
		public DrawerLayout (Context context) : base (context) { }
		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected DrawerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
