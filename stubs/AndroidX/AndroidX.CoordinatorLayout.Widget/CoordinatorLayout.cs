// Stand-in for the AndroidX CoordinatorLayout binding (androidx.coordinatorlayout.widget.CoordinatorLayout, its
// LayoutParams and Behavior). A coordinator keeps its children; a child's layout parameters keep its gravity
// and behavior. There is no layout engine: a behavior given to a child of a coordinator is attached to its
// parameters and gets OnLayoutChild once, on the main loop, as at the next layout.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.CoordinatorLayout.Widget
{
	[Register ("androidx/coordinatorlayout/widget/CoordinatorLayout", DoNotGenerateAcw = true)]
	public partial class CoordinatorLayout : ViewGroup
	{
		public CoordinatorLayout (Context context) : base (context) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CoordinatorLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public override void OnViewAdded (View child)
		{
			base.OnViewAdded (child);
			if (child.LayoutParameters is not LayoutParams lp) {
				lp = new LayoutParams (child.LayoutParameters);
				child.LayoutParameters = lp;
			}
			lp.Attach (this, child);
		}

		public override void OnViewRemoved (View child)
		{
			base.OnViewRemoved (child);
			(child.LayoutParameters as LayoutParams)?.Attach (null, null);
		}

		[Register ("androidx/coordinatorlayout/widget/CoordinatorLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			Behavior behavior;
			CoordinatorLayout parent;
			View child;

			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public LayoutParams (ViewGroup.LayoutParams p)
				: base (p ?? new ViewGroup.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent))
			{
				if (p is LayoutParams c) {
					Gravity = c.Gravity;
					behavior = c.behavior;
				}
			}

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			// GravityFlags as an int, as the binding has it.
			public int Gravity { get; set; }

			public Behavior Behavior {
				get => behavior;
				set {
					if (behavior == value)
						return;
					behavior?.OnDetachedFromLayoutParams ();
					behavior = value;
					if (behavior == null)
						return;
					behavior.OnAttachedToLayoutParams (this);
					LayoutChild ();
				}
			}

			internal void Attach (CoordinatorLayout parent, View child)
			{
				this.parent = parent;
				this.child = child;
				LayoutChild ();
			}

			void LayoutChild ()
			{
				if (behavior == null || parent == null)
					return;
				var b = behavior;
				var p = parent;
				var c = child;
				c.Post (() => {
					if (behavior == b && c.Parent == p)
						b.OnLayoutChild (p, c, 0);
				});
			}
		}

		[Register ("androidx/coordinatorlayout/widget/CoordinatorLayout$Behavior", DoNotGenerateAcw = true)]
		public abstract partial class Behavior : Java.Lang.Object
		{
			protected Behavior ()
			{
			}

			protected Behavior (Context context, IAttributeSet attrs)
			{
			}

			protected Behavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void OnAttachedToLayoutParams (LayoutParams @params)
			{
			}

			public virtual void OnDetachedFromLayoutParams ()
			{
			}

			// The coordinator lays out a child that has this behavior; true when the behavior placed it.
			public virtual bool OnLayoutChild (CoordinatorLayout parent, View child, int layoutDirection) => false;
		}
	}
}
