// Stand-in for the AndroidX DrawerLayout binding (androidx.drawerlayout.widget.DrawerLayout): a view group that
// keeps which of its drawers (by edge gravity) are open.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
	[Register ("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public partial class DrawerLayout : ViewGroup
	{
		readonly HashSet<int> openDrawers = new HashSet<int> ();

		public DrawerLayout (Context context) : base (context) { }
		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public DrawerLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected DrawerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Start and End stand for Left and Right (left to right layout).
		static int Edge (int gravity)
		{
			var g = (GravityFlags) gravity;
			if ((g & GravityFlags.Start) == GravityFlags.Start)
				return (int) GravityFlags.Left;
			if ((g & GravityFlags.End) == GravityFlags.End)
				return (int) GravityFlags.Right;
			return gravity & (int) (GravityFlags.Left | GravityFlags.Right);
		}

		public virtual void OpenDrawer (int gravity) => openDrawers.Add (Edge (gravity));

		public virtual void CloseDrawer (int gravity) => openDrawers.Remove (Edge (gravity));

		public virtual void CloseDrawers () => openDrawers.Clear ();

		public virtual bool IsDrawerOpen (int drawerGravity) => openDrawers.Contains (Edge (drawerGravity));
	}
}
