// Stand-in for the Android host's Mono.Android surface (android.view.Window, its soft input modes, flags and
// layout parameters). A window holds the decor view: a frame whose one child is the content frame
// (Android.Resource.Id.Content) where SetContentView puts the activity's or dialog's views; the decor is
// attached (its views told OnAttachedToWindow) when the window is shown and detached when it goes.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		AdjustUnspecified = 0,
		StateUnchanged = 1,
		StateHidden = 2,
		StateAlwaysHidden = 3,
		StateVisible = 4,
		StateAlwaysVisible = 5,
		AdjustResize = 16,
		AdjustPan = 32,
		AdjustNothing = 48,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		DimBehind = 2,
		NotFocusable = 8,
		NotTouchable = 16,
		KeepScreenOn = 128,
		LayoutNoLimits = 512,
		Fullscreen = 1024,
		Secure = 8192,
		TranslucentStatus = 67108864,
		TranslucentNavigation = 134217728,
		DrawsSystemBarBackgrounds = -2147483648,
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public partial class Window : Java.Lang.Object
	{
		readonly Context context;
		FrameLayout decor;
		FrameLayout contentParent;

		internal Window (Context context)
		{
			this.context = context;
		}

		protected Window (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context => context;

		public LayoutInflater LayoutInflater => LayoutInflater.From (context);

		public View DecorView {
			get {
				EnsureDecor ();
				return decor;
			}
		}

		void EnsureDecor ()
		{
			if (decor != null)
				return;
			decor = new FrameLayout (context);
			contentParent = new FrameLayout (context) { Id = global::Android.Resource.Id.Content };
			decor.AddView (contentParent);
		}

		// The window's own view (the content frame's first child), if set.
		public View ContentView {
			get {
				EnsureDecor ();
				return contentParent.GetChildAt (0);
			}
		}

		public void SetContentView (int layoutResID)
		{
			EnsureDecor ();
			contentParent.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, contentParent, true);
		}

		public void SetContentView (View view) =>
			SetContentView (view, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

		public void SetContentView (View view, ViewGroup.LayoutParams @params)
		{
			EnsureDecor ();
			contentParent.RemoveAllViews ();
			if (view != null)
				contentParent.AddView (view, @params);
		}

		public View FindViewById (int id) => DecorView.FindViewById (id);

		public View CurrentFocus => DecorView.FindFocus ();

		internal void Attach () => DecorView.DispatchAttachedToWindow ();

		internal void Detach ()
		{
			if (decor != null)
				decor.DispatchDetachedFromWindow ();
		}

		// ---- looks and modes: kept ----

		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();

		/// <summary>
		/// Soft input mode, flags, gravity and layout size are only stored in Attributes in this
		/// stub, while Android also applies them to the window on screen.
		/// </summary>
		public void SetSoftInputMode (SoftInput mode) => Attributes.SoftInputMode = mode;

		public void AddFlags (WindowManagerFlags flags) => Attributes.Flags |= flags;

		public void ClearFlags (WindowManagerFlags flags) => Attributes.Flags &= ~flags;

		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);

		/// <summary>
		/// Setting either bar color only keeps the value in this stub, whereas Android repaints the
		/// system bar with it.
		/// </summary>
		public virtual int StatusBarColor { get; set; }

		public virtual Color NavigationBarColor { get; set; }

		public void SetBackgroundDrawableResource (int resId) => DecorView.SetBackgroundResource (resId);

		public void SetBackgroundDrawable (Graphics.Drawables.Drawable drawable) => DecorView.Background = drawable;

		public void SetLayout (int width, int height)
		{
			Attributes.Width = width;
			Attributes.Height = height;
		}

		public void SetGravity (GravityFlags gravity) => Attributes.Gravity = gravity;
	}

	[Register ("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
	public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams ()
			: base (MatchParent, MatchParent)
		{
		}

		protected WindowManagerLayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WindowManagerFlags Flags { get; set; }
		public SoftInput SoftInputMode { get; set; }
		public GravityFlags Gravity { get; set; }
		public int WindowAnimations { get; set; }
		public float DimAmount { get; set; }
	}
}
