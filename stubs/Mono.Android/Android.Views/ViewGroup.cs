// Stand-in for the Android host's Mono.Android surface (android.view.ViewGroup, its LayoutParams and
// MarginLayoutParams). A group keeps its children in order; adding a child sets its parent and layout
// parameters, attaches it to the window when the group is attached, and hands on its tree observer. Whether
// children are drawn inside the padding only is kept (nothing is drawn here).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	/// <summary>
	/// Android's ViewGroup keeps View's default size in onMeasure and does not measure its children
	/// there; this stub measures every visible child and wraps them, with padding and margins, like
	/// a frame layout.
	/// </summary>
	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		IViewParent IViewParent.Parent => Parent;

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public int IndexOfChild (View child) => children.IndexOf (child);

		public virtual void AddView (View child) => AddView (child, -1);

		public virtual void AddView (View child, int index)
		{
			var p = child?.LayoutParameters ?? GenerateDefaultLayoutParams ();
			AddView (child, index, p);
		}

		public virtual void AddView (View child, int width, int height)
		{
			var p = GenerateDefaultLayoutParams ();
			p.Width = width;
			p.Height = height;
			AddView (child, -1, p);
		}

		public virtual void AddView (View child, LayoutParams @params) => AddView (child, -1, @params);

		public virtual void AddView (View child, int index, LayoutParams @params) => AddViewInner (child, index, @params);

		// Adds a child as a group does in its own layout (a list view its items' views).
		protected bool AddViewInLayout (View child, int index, LayoutParams @params)
		{
			AddViewInner (child, index, @params);
			return true;
		}

		protected void RemoveAllViewsInLayout ()
		{
			for (int i = children.Count - 1; i >= 0; i--)
				RemoveChildAt (i);
		}

		void AddViewInner (View child, int index, LayoutParams @params)
		{
			if (child == null)
				throw new Java.Lang.IllegalArgumentException ("Cannot add a null child view to a ViewGroup");
			if (child.parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			// An index past the end appends here. Android appends only for a negative index or one
			// equal to the count, and throws IndexOutOfBoundsException for a larger one.
			if (index < 0 || index > children.Count)
				index = children.Count;
			child.LayoutParameters = @params;
			children.Insert (index, child);
			child.parent = this;
			child.MergeTreeObserverInto (this);
			OnViewAdded (child);
			// No layout pass or redraw is requested here, unlike Android's addView, which calls
			// requestLayout and invalidate.
			if (IsAttachedToWindow)
				child.DispatchAttachedToWindow ();
		}

		public virtual void RemoveView (View view)
		{
			int index = children.IndexOf (view);
			if (index >= 0)
				RemoveChildAt (index);
		}

		public virtual void RemoveViewAt (int index) => RemoveChildAt (index);

		void RemoveChildAt (int index)
		{
			if (index < 0 || index >= children.Count)
				return;
			var child = children [index];
			if (child.FindFocus () != null)
				child.FindFocus ().ClearFocus ();
			children.RemoveAt (index);
			if (child.IsAttachedToWindow)
				child.DispatchDetachedFromWindow ();
			child.parent = null;
			OnViewRemoved (child);
		}

		public virtual void RemoveViews (int start, int count)
		{
			for (int i = start + count - 1; i >= start; i--)
				RemoveChildAt (i);
		}

		// The child moves to the end of the list (drawn last, on top).
		public virtual void BringChildToFront (View child)
		{
			if (children.Remove (child))
				children.Add (child);
		}

		public virtual bool ClipChildren { get; set; } = true;

		public virtual void SetClipChildren (bool clipChildren) => ClipChildren = clipChildren;

		public virtual bool ClipToPadding { get; set; } = true;

		public virtual void RemoveAllViews ()
		{
			for (int i = children.Count - 1; i >= 0; i--)
				RemoveChildAt (i);
		}

		public virtual void OnViewAdded (View child)
		{
		}

		public virtual void OnViewRemoved (View child)
		{
		}

		// ---- measuring: a group wraps its children, each measured as its layout parameters ask (sizes in pixels,
		// match_parent, wrap_content) within the group's own spec ----

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			int width = 0, height = 0;
			foreach (var child in children.ToArray ()) {
				if (child.Visibility == ViewStates.Gone)
					continue;
				MeasureChildWithMargins (child, widthMeasureSpec, 0, heightMeasureSpec, 0);
				var margins = child.LayoutParameters as MarginLayoutParams;
				width = Math.Max (width, child.MeasuredWidth + (margins?.LeftMargin ?? 0) + (margins?.RightMargin ?? 0));
				height = Math.Max (height, child.MeasuredHeight + (margins?.TopMargin ?? 0) + (margins?.BottomMargin ?? 0));
			}
			SetMeasuredDimension (ResolveSize (Math.Max (width + PaddingLeft + PaddingRight, SuggestedMinimumWidth), widthMeasureSpec),
				ResolveSize (Math.Max (height + PaddingTop + PaddingBottom, SuggestedMinimumHeight), heightMeasureSpec));
		}

		protected virtual void MeasureChildWithMargins (View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
		{
			var p = child.LayoutParameters ?? GenerateDefaultLayoutParams ();
			var margins = p as MarginLayoutParams;
			child.Measure (
				GetChildMeasureSpec (parentWidthMeasureSpec, PaddingLeft + PaddingRight + (margins?.LeftMargin ?? 0) + (margins?.RightMargin ?? 0) + widthUsed, p.Width),
				GetChildMeasureSpec (parentHeightMeasureSpec, PaddingTop + PaddingBottom + (margins?.TopMargin ?? 0) + (margins?.BottomMargin ?? 0) + heightUsed, p.Height));
		}

		// A size in pixels is taken exactly; match_parent fills what the parent has; wrap_content may take up to it.
		public static int GetChildMeasureSpec (int spec, int padding, int childDimension)
		{
			var mode = MeasureSpec.GetMode (spec);
			int size = Math.Max (0, MeasureSpec.GetSize (spec) - padding);
			if (childDimension >= 0)
				return MeasureSpec.MakeMeasureSpec (childDimension, MeasureSpecMode.Exactly);
			if (mode == MeasureSpecMode.Unspecified)
				return MeasureSpec.MakeMeasureSpec (size, MeasureSpecMode.Unspecified);
			if (childDimension == LayoutParams.MatchParent)
				return MeasureSpec.MakeMeasureSpec (size, mode);
			return MeasureSpec.MakeMeasureSpec (size, MeasureSpecMode.AtMost);
		}

		protected virtual LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		/// <summary>
		/// Ignored in this stub. Android records the request and passes it on to its own parent.
		/// </summary>
		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept)
		{
		}

		internal override View FindViewTraversal (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children.ToArray ()) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override View FindViewWithTagTraversal (Java.Lang.Object tag)
		{
			var self = base.FindViewWithTagTraversal (tag);
			if (self != null)
				return self;
			foreach (var child in children.ToArray ()) {
				var found = child.FindViewWithTagTraversal (tag);
				if (found != null)
					return found;
			}
			return null;
		}

		public override View FindFocus ()
		{
			var self = base.FindFocus ();
			if (self != null)
				return self;
			foreach (var child in children.ToArray ()) {
				var found = child.FindFocus ();
				if (found != null)
					return found;
			}
			return null;
		}

		internal override void DispatchAttachedToWindow ()
		{
			if (IsAttachedToWindow)
				return;
			base.DispatchAttachedToWindow ();
			foreach (var child in children.ToArray ())
				child.DispatchAttachedToWindow ();
		}

		internal override void DispatchDetachedFromWindow ()
		{
			if (!IsAttachedToWindow)
				return;
			foreach (var child in children.ToArray ())
				child.DispatchDetachedFromWindow ();
			base.DispatchDetachedFromWindow ();
		}

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			/// <summary>
			/// The attributes are ignored and both sizes are wrap_content. Android reads
			/// layout_width and layout_height from the attributes and fails when either is missing.
			/// </summary>
			public LayoutParams (Context c, IAttributeSet attrs)
				: this (WrapContent, WrapContent)
			{
			}

			/// <summary>
			/// A null source gives wrap_content here, where Android throws NullPointerException.
			/// </summary>
			public LayoutParams (LayoutParams source)
				: this (source?.Width ?? WrapContent, source?.Height ?? WrapContent)
			{
			}

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public int Width { get; set; }
			public int Height { get; set; }
		}

		[Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }

			public MarginLayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public MarginLayoutParams (LayoutParams source)
				: base (source)
			{
				if (source is MarginLayoutParams m) {
					LeftMargin = m.LeftMargin;
					TopMargin = m.TopMargin;
					RightMargin = m.RightMargin;
					BottomMargin = m.BottomMargin;
					MarginStart = m.MarginStart;
					MarginEnd = m.MarginEnd;
				}
			}

			public MarginLayoutParams (MarginLayoutParams source) : this ((LayoutParams) source) { }

			protected MarginLayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public int MarginStart { get; set; }
			public int MarginEnd { get; set; }

			public virtual void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}
}
