// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.widget.Toolbar): a view group that keeps its
// title, its text appearance and the navigation icon; the navigation button's click goes to the listener set on it, which
// the device presses with PerformNavigationClick.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public partial class Toolbar : ViewGroup
	{
		View.IOnClickListener navigationOnClickListener;

		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Toolbar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual string Title { get; set; }

		public virtual int TitleTextAppearance { get; private set; }

		public virtual void SetTitleTextAppearance (Context context, int resId) => TitleTextAppearance = resId;

		public virtual Drawable NavigationIcon { get; set; }

		public virtual void SetNavigationIcon (int resId) => NavigationIcon = resId == 0 ? null : Context.GetDrawable (resId);

		public virtual void SetNavigationOnClickListener (View.IOnClickListener listener) => navigationOnClickListener = listener;

		public event EventHandler<NavigationClickEventArgs> NavigationClick;

		// The navigation (up) button pressed: its listener, then the NavigationClick handlers; true when there was one.
		public virtual bool PerformNavigationClick ()
		{
			bool handled = false;
			if (navigationOnClickListener != null) {
				navigationOnClickListener.OnClick (this);
				handled = true;
			}
			if (NavigationClick != null) {
				NavigationClick (this, new NavigationClickEventArgs (this));
				handled = true;
			}
			return handled;
		}

		public partial class NavigationClickEventArgs : EventArgs
		{
			public NavigationClickEventArgs (View v)
			{
				V = v;
			}

			public View V { get; }
		}
	}
}
