// Stand-in for the Android host's Mono.Android surface (android.view.View, its listeners and event arguments,
// ViewStates, IViewParent). A view keeps what is set on it (id, visibility, enabled, alpha, tag, background,
// padding, layout parameters, focus) and its listeners; the device taps through DispatchTouchEvent (the touch
// listener first; a clickable view clicks as the finger lifts) and focuses through RequestFocus. Posted work
// goes to the main thread's loop (DeviceHost).
// Made from a layout, a view reads the android: attributes it knows (visibility, enabled; text and hint, checked
// in the widgets) from its attribute set; the device sets its Id. The minimum-size setters keep the value in
// MinimumWidth / MinimumHeight.
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Register ("android/view/ViewParent", "", "Android.Views.IViewParentInvoker")]
	public partial interface IViewParent : IJavaObject, IJavaPeerable
	{
		IViewParent Parent { get; }
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		Context context;
		int id = NoId;
		ViewStates visibility = ViewStates.Visible;
		bool enabled = true;
		bool focused;
		float alpha = 1f;
		Java.Lang.Object tag;
		ViewGroup.LayoutParams layoutParameters;
		Handler handler;
		ViewTreeObserver floatingTreeObserver;

		internal IViewParent parent;

		IOnClickListener onClickListener;
		IOnLongClickListener onLongClickListener;
		IOnTouchListener onTouchListener;
		IOnFocusChangeListener onFocusChangeListener;

		public View (Context context)
		{
			this.context = context;
			Clickable = ClickableByDefault;
		}

		// A widget whose default style makes it clickable (a switch, a check box) says so here.
		internal virtual bool ClickableByDefault => false;

		// From a layout: android:visibility, android:enabled and android:clickable are read from the attributes.
		public View (Context context, IAttributeSet attrs)
			: this (context)
		{
			switch (AndroidAttribute (attrs, "visibility")) {
			case "invisible":
				visibility = ViewStates.Invisible;
				break;
			case "gone":
				visibility = ViewStates.Gone;
				break;
			}
			if (AndroidAttribute (attrs, "enabled") == "false")
				enabled = false;
			if (AndroidAttribute (attrs, "clickable") is string clickable)
				Clickable = clickable == "true";
		}

		internal const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

		// An android: attribute of a layout element; a reference to a string resource (@string/name) reads as the string.
		internal string AndroidAttribute (IAttributeSet attrs, string name)
		{
			var value = attrs?.GetAttributeValue (AndroidNamespace, name);
			if (value != null && value.StartsWith ("@string/", StringComparison.Ordinal)) {
				int resId = DeviceHost.ResourceId (value.Substring (8), "string");
				if (resId != 0 && context != null)
					return context.Resources.GetString (resId);
			}
			return value;
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr)
			: this (context, attrs)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: this (context, attrs)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context => context;

		public virtual int Id {
			get => id;
			set => id = value;
		}

		public virtual ViewStates Visibility {
			get => visibility;
			// Hiding a focused view keeps its focus in this stub, unlike Android, which clears the
			// focus when a view becomes invisible or gone.
			set => visibility = value;
		}

		// Shown: visible itself and every parent up to the root.
		public bool IsShown {
			// A view with no parent counts as shown here when it is visible, unlike Android, where
			// a view not attached to a window is never shown.
			get {
				for (View v = this; v != null; v = v.parent as View)
					if (v.Visibility != ViewStates.Visible)
						return false;
				return true;
			}
		}

		public virtual bool Enabled {
			get => enabled;
			set => enabled = value;
		}

		public virtual float Alpha {
			get => alpha;
			set => alpha = value;
		}

		public virtual Java.Lang.Object Tag {
			get => tag;
			set => tag = value;
		}

		public virtual ViewGroup.LayoutParams LayoutParameters {
			get => layoutParameters;
			set => layoutParameters = value;
		}

		public IViewParent Parent => parent;

		public View RootView {
			get {
				View v = this;
				while (v.parent is View p)
					v = p;
				return v;
			}
		}

		/// <summary>
		/// A handler on the main looper is made even while the view is detached, unlike Android,
		/// whose getHandler gives null then; so work posted by a detached view runs without waiting
		/// for the view to be attached.
		/// </summary>
		public Handler Handler => handler ??= new Handler (Looper.MainLooper);

		public static View Inflate (Context context, int resource, ViewGroup root) =>
			LayoutInflater.From (context).Inflate (resource, root);

		// ---- finding views ----

		public View FindViewById (int id) => id == NoId ? null : FindViewTraversal (id);

		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;

		internal virtual View FindViewTraversal (int id) => this.id == id ? this : null;

		public View FindViewWithTag (Java.Lang.Object tag) => tag == null ? null : FindViewWithTagTraversal (tag);

		internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag) => tag.Equals (this.tag) ? this : null;

		// ---- clicks ----

		EventHandler click;

		// A handler makes the view clickable, as setOnClickListener does.
		public event EventHandler Click {
			add {
				Clickable = true;
				click += value;
			}
			remove => click -= value;
		}

		public event EventHandler<LongClickEventArgs> LongClick;

		public virtual bool Clickable { get; set; }
		public virtual bool LongClickable { get; set; }

		public virtual void SetOnClickListener (IOnClickListener l)
		{
			Clickable = true;
			onClickListener = l;
		}

		public virtual void SetOnLongClickListener (IOnLongClickListener l)
		{
			LongClickable = true;
			onLongClickListener = l;
		}

		public bool HasOnClickListeners => onClickListener != null || click != null;

		// Calls the click listener and the Click handlers; true when there was one.
		public virtual bool PerformClick ()
		{
			bool handled = false;
			if (onClickListener != null) {
				onClickListener.OnClick (this);
				handled = true;
			}
			if (click != null) {
				click (this, EventArgs.Empty);
				handled = true;
			}
			return handled;
		}

		public virtual bool PerformLongClick ()
		{
			bool handled = false;
			if (onLongClickListener != null)
				handled = onLongClickListener.OnLongClick (this);
			if (LongClick != null) {
				var e = new LongClickEventArgs (true);
				LongClick (this, e);
				handled |= e.Handled;
			}
			return handled;
		}

		// ---- touch ----

		public event EventHandler<TouchEventArgs> Touch;

		public virtual void SetOnTouchListener (IOnTouchListener l)
		{
			onTouchListener = l;
		}

		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (onTouchListener != null && enabled && onTouchListener.OnTouch (this, e))
				return true;
			if (Touch != null && enabled) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			if (!enabled || !(Clickable || LongClickable))
				return Clickable || LongClickable;
			// Every up event clicks here, synchronously, and no long press is detected; Android
			// posts the click instead, and skips it when the finger has moved off the view or a
			// long click has already been performed.
			if (e != null && e.Action == MotionEventActions.Up)
				PerformClick ();
			return true;
		}

		// ---- focus ----

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public IOnFocusChangeListener OnFocusChangeListener {
			get => onFocusChangeListener;
			set => onFocusChangeListener = value;
		}

		public virtual bool Focusable { get; set; }
		public virtual bool FocusableInTouchMode { get; set; }

		public virtual bool IsFocused => focused;

		public virtual bool HasFocus => FindFocus () != null;

		public virtual View FindFocus () => focused ? this : null;

		// Takes the focus of the tree this view is in; the view that had it loses it.
		public bool RequestFocus ()
		{
			// Only this view's own visibility is checked here, unlike Android, which also needs
			// the view to be focusable, enabled and shown, and in touch mode to be focusable in
			// touch mode.
			if (focused)
				return true;
			if (visibility != ViewStates.Visible)
				return false;
			RootView.FindFocus ()?.SetFocused (false);
			SetFocused (true);
			return true;
		}

		public virtual void ClearFocus ()
		{
			if (focused)
				SetFocused (false);
		}

		void SetFocused (bool gained)
		{
			focused = gained;
			// The focus listener and FocusChange handlers are called apart from OnFocusChanged
			// here, so an override that skips base still has them run, unlike Android, which calls
			// the listener from onFocusChanged.
			OnFocusChanged (gained, FocusSearchDirection.Forward, null);
			onFocusChangeListener?.OnFocusChange (this, gained);
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true, gained));
		}

		protected virtual void OnFocusChanged (bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
		{
		}

		// ---- posting work to the main thread ----

		public bool Post (Action action) => Handler.Post (action);

		public bool Post (Java.Lang.IRunnable action) => Handler.Post (action);

		public bool PostDelayed (Action action, long delayMillis) => Handler.PostDelayed (action, delayMillis);

		public bool PostDelayed (Java.Lang.IRunnable action, long delayMillis) => Handler.PostDelayed (action, delayMillis);

		public bool RemoveCallbacks (Action action)
		{
			Handler.RemoveCallbacks (action);
			return true;
		}

		// ---- window attachment ----

		public bool IsAttachedToWindow { get; private set; }

		Binder windowToken;

		// The token of the window the view is shown in; none while detached.
		public IBinder WindowToken => IsAttachedToWindow ? RootView.windowToken ??= new Binder () : null;

		protected virtual void OnAttachedToWindow ()
		{
		}

		protected virtual void OnDetachedFromWindow ()
		{
		}

		internal virtual void DispatchAttachedToWindow ()
		{
			if (IsAttachedToWindow)
				return;
			IsAttachedToWindow = true;
			OnAttachedToWindow ();
		}

		internal virtual void DispatchDetachedFromWindow ()
		{
			if (!IsAttachedToWindow)
				return;
			IsAttachedToWindow = false;
			OnDetachedFromWindow ();
		}

		// The tree's observer is its root's; a detached subtree keeps its own and hands its listeners
		// to the tree it joins.
		public ViewTreeObserver ViewTreeObserver {
			get {
				var root = RootView;
				return root.floatingTreeObserver ??= new ViewTreeObserver ();
			}
		}

		internal void MergeTreeObserverInto (View newRoot)
		{
			if (floatingTreeObserver == null)
				return;
			var target = newRoot.ViewTreeObserver;
			if (!ReferenceEquals (target, floatingTreeObserver))
				target.Merge (floatingTreeObserver);
			floatingTreeObserver = null;
		}

		// ---- scrolling: the position is kept; a change tells OnScrollChanged and the ScrollChange handlers ----

		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public int ScrollX {
			get => scrollX;
			set => ScrollTo (value, scrollY);
		}

		public int ScrollY {
			get => scrollY;
			set => ScrollTo (scrollX, value);
		}

		int scrollX, scrollY;

		public virtual void ScrollTo (int x, int y)
		{
			if (x == ScrollX && y == ScrollY)
				return;
			int oldX = scrollX, oldY = scrollY;
			scrollX = x;
			scrollY = y;
			// As with focus, ScrollChange runs after OnScrollChanged even if an override skips
			// base, unlike Android, which calls its scroll-change listener from onScrollChanged.
			OnScrollChanged (x, y, oldX, oldY);
			ScrollChange?.Invoke (this, new ScrollChangeEventArgs (this, x, y, oldX, oldY));
		}

		public virtual void ScrollBy (int x, int y) => ScrollTo (ScrollX + x, ScrollY + y);

		protected virtual void OnScrollChanged (int l, int t, int oldl, int oldt)
		{
		}

		// ---- looks: kept, not drawn ----

		Drawable background;

		public virtual Drawable Foreground { get; set; }

		public virtual Drawable Background {
			get => background;
			set => background = value;
		}

		public virtual void SetBackgroundColor (Color color)
		{
			background = new ColorDrawable (color);
		}

		public virtual void SetBackgroundResource (int resid)
		{
			background = resid == 0 ? null : Context?.GetDrawable (resid);
		}

		public virtual void SetBackgroundDrawable (Drawable d)
		{
			background = d;
		}

		public virtual Content.Res.ColorStateList BackgroundTintList { get; set; }

		public virtual bool Selected { get; set; }
		public virtual bool Activated { get; set; }

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public virtual void Invalidate ()
		{
		}

		public virtual void RequestLayout ()
		{
		}

		protected virtual void OnDraw (Canvas canvas)
		{
		}

		// ---- size: a view measures as its layout parameters and content say; the device places none itself ----

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		// A plain view takes the size it is given, or its minimum size (its own or its background's) when left free.
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension (GetDefaultSize (SuggestedMinimumWidth, widthMeasureSpec),
				GetDefaultSize (SuggestedMinimumHeight, heightMeasureSpec));
		}

		protected int SuggestedMinimumWidth => Math.Max (MinimumWidth, background?.IntrinsicWidth ?? 0);

		protected int SuggestedMinimumHeight => Math.Max (MinimumHeight, background?.IntrinsicHeight ?? 0);

		public static int GetDefaultSize (int size, int measureSpec) =>
			MeasureSpec.GetMode (measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize (measureSpec);

		// The size a view wants, as far as the spec allows it.
		public static int ResolveSize (int size, int measureSpec) => MeasureSpec.GetMode (measureSpec) switch {
			MeasureSpecMode.Exactly => MeasureSpec.GetSize (measureSpec),
			MeasureSpecMode.AtMost => Math.Min (size, MeasureSpec.GetSize (measureSpec)),
			_ => size,
		};

		/// <summary>
		/// There is no measure cache and no check that OnMeasure set the dimensions here, unlike
		/// Android, which throws when onMeasure never calls setMeasuredDimension.
		/// </summary>
		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
		}

		public event EventHandler<LayoutChangeEventArgs> LayoutChange;

		// Places the view (the device lays nothing out itself): size changes and layout-change handlers are told.
		public void Layout (int l, int t, int r, int b)
		{
			int oldL = Left, oldT = Top, oldR = Right, oldB = Bottom;
			int oldw = Width, oldh = Height;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			bool changed = oldL != l || oldT != t || oldR != r || oldB != b;
			if (oldw != Width || oldh != Height)
				OnSizeChanged (Width, Height, oldw, oldh);
			OnLayout (changed, l, t, r, b);
			if (changed)
				LayoutChange?.Invoke (this, new LayoutChangeEventArgs (this, l, t, r, b, oldL, oldT, oldR, oldB));
		}

		// Where the view is on the screen: its edges plus its parents', moved by translation and scrolling.
		public void GetLocationOnScreen (int [] outLocation)
		{
			// Scale and rotation are ignored and the window sits at the screen origin here, unlike
			// Android, which maps the point through each view's matrix and adds the window's place
			// on the screen; so GetLocationInWindow gives the same result.
			float x = 0, y = 0;
			for (View v = this; v != null; v = v.parent as View) {
				x += v.Left + v.TranslationX - (v == this ? 0 : v.ScrollX);
				y += v.Top + v.TranslationY - (v == this ? 0 : v.ScrollY);
			}
			outLocation [0] = (int) x;
			outLocation [1] = (int) y;
		}

		public void GetLocationInWindow (int [] outLocation) => GetLocationOnScreen (outLocation);

		public void GetDrawingRect (Rect outRect) => outRect.Set (ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);

		public virtual float TranslationX { get; set; }
		public virtual float TranslationY { get; set; }
		public virtual float TranslationZ { get; set; }
		public virtual float ScaleX { get; set; } = 1f;
		public virtual float ScaleY { get; set; } = 1f;
		public virtual float Rotation { get; set; }
		public virtual float Elevation { get; set; }

		public float GetX () => Left + TranslationX;
		public float GetY () => Top + TranslationY;
		public void SetX (float x) => TranslationX = x - Left;
		public void SetY (float y) => TranslationY = y - Top;

		public virtual bool ClipToOutline { get; set; }

		public virtual int MinimumHeight { get; set; }
		public virtual int MinimumWidth { get; set; }

		public virtual void SetMinimumWidth (int minWidth) => MinimumWidth = minWidth;

		public virtual void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;

		public virtual OverScrollMode OverScrollMode { get; set; }

		public virtual bool NestedScrollingEnabled { get; set; }

		public virtual bool CanScrollVertically (int direction) => false;

		public virtual TextAlignment TextAlignment { get; set; } = TextAlignment.Gravity;

		public virtual string ContentDescription { get; set; }

		public Content.Res.Resources Resources => Context?.Resources;

		static int nextGeneratedId = 1;

		/// <summary>
		/// Interlocked.Increment hands back the raised value, so the first id is 2 and ids never
		/// wrap, unlike Android, which starts at 1 and wraps back before reaching the range of
		/// resource ids.
		/// </summary>
		public static int GenerateViewId () => System.Threading.Interlocked.Increment (ref nextGeneratedId);

		public virtual void BringToFront ()
		{
			if (parent is ViewGroup g)
				g.BringChildToFront (this);
		}

		public void CancelPendingInputEvents ()
		{
		}

		public virtual void Draw (Canvas canvas) => OnDraw (canvas);

		// ---- animation ----

		ViewPropertyAnimator animator;

		public ViewPropertyAnimator Animate () => animator ??= new ViewPropertyAnimator (this);

		public Animations.Animation Animation { get; set; }

		public void StartAnimation (Animations.Animation animation)
		{
			Animation?.Stop ();
			Animation = animation;
			animation?.StartOn (this);
		}

		public void ClearAnimation ()
		{
			Animation?.Stop ();
			Animation = null;
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		public static partial class MeasureSpec
		{
			const int ModeShift = 30;
			const int ModeMask = 0x3 << ModeShift;

			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int) mode & ModeMask);

			public static int GetSize (int measureSpec) => measureSpec & ~ModeMask;

			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & ModeMask);
		}

		// ---- listeners and event arguments ----

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public partial interface IOnClickListener : IJavaObject, IJavaPeerable
		{
			void OnClick (View v);
		}

		[Register ("android/view/View$OnLongClickListener", "", "Android.Views.View/IOnLongClickListenerInvoker")]
		public partial interface IOnLongClickListener : IJavaObject, IJavaPeerable
		{
			bool OnLongClick (View v);
		}

		[Register ("android/view/View$OnTouchListener", "", "Android.Views.View/IOnTouchListenerInvoker")]
		public partial interface IOnTouchListener : IJavaObject, IJavaPeerable
		{
			bool OnTouch (View v, MotionEvent e);
		}

		[Register ("android/view/View$OnFocusChangeListener", "", "Android.Views.View/IOnFocusChangeListenerInvoker")]
		public partial interface IOnFocusChangeListener : IJavaObject, IJavaPeerable
		{
			void OnFocusChange (View v, bool hasFocus);
		}

		public partial class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public partial class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs (View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
			{
				V = v;
				ScrollX = scrollX;
				ScrollY = scrollY;
				OldScrollX = oldScrollX;
				OldScrollY = oldScrollY;
			}

			public View V { get; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}

		public partial class LayoutChangeEventArgs : EventArgs
		{
			public LayoutChangeEventArgs (View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
			{
				V = v;
				Left = left;
				Top = top;
				Right = right;
				Bottom = bottom;
				OldLeft = oldLeft;
				OldTop = oldTop;
				OldRight = oldRight;
				OldBottom = oldBottom;
			}

			public View V { get; }
			public int Left { get; }
			public int Top { get; }
			public int Right { get; }
			public int Bottom { get; }
			public int OldLeft { get; }
			public int OldTop { get; }
			public int OldRight { get; }
			public int OldBottom { get; }
		}

		public partial class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool handled, bool hasFocus)
			{
				Handled = handled;
				HasFocus = hasFocus;
			}

			public bool Handled { get; set; }
			public bool HasFocus { get; }
		}
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	public enum OverScrollMode
	{
		Always = 0,
		IfContentScrolls = 1,
		Never = 2,
	}

	public enum TextAlignment
	{
		Inherit = 0,
		Gravity = 1,
		TextStart = 2,
		TextEnd = 3,
		Center = 4,
		ViewStart = 5,
		ViewEnd = 6,
	}

	public enum FocusSearchDirection
	{
		Backward = 1,
		Forward = 2,
		Left = 17,
		Up = 33,
		Right = 66,
		Down = 130,
	}
}
