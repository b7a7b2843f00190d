// Stand-in for the Material Components binding (com.google.android.material.bottomsheet.BottomSheetBehavior and
// its BottomSheetCallback): keeps the sheet's settings and state; a new state is told to the callbacks at once,
// after OnSlide with the offset the sheet has come to (there is no drag or animation here, so no settling in
// between). The sheet is not moved: a hidden sheet keeps its visibility, as the real one stays VISIBLE below the
// screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;

namespace Google.Android.Material.BottomSheet
{
	[Register ("com/google/android/material/bottomsheet/BottomSheetBehavior", DoNotGenerateAcw = true)]
	public partial class BottomSheetBehavior : CoordinatorLayout.Behavior
	{
		public const int StateDragging = 1;
		public const int StateSettling = 2;
		public const int StateExpanded = 3;
		public const int StateCollapsed = 4;
		public const int StateHidden = 5;
		public const int StateHalfExpanded = 6;
		public const int PeekHeightAuto = -1;

		readonly List<BottomSheetCallback> callbacks = new List<BottomSheetCallback> ();
		int state = StateCollapsed;

		public BottomSheetBehavior () { }

		public BottomSheetBehavior (Context context, IAttributeSet attrs) : base (context, attrs) { }

		protected BottomSheetBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// The sheet the behavior moves: the coordinator's child it is laid out with (or BottomSheetDialog's, or
		// the view handed to From).
		internal View Sheet { get; set; }

		public override bool OnLayoutChild (CoordinatorLayout parent, View child, int layoutDirection)
		{
			Sheet = child;
			return false;
		}

		public static BottomSheetBehavior From (View view)
		{
			var behavior = new BottomSheetBehavior { Sheet = view };
			return behavior;
		}

		public virtual int State {
			get => state;
			set {
				if (value == StateHidden && !Hideable)
					return;
				if (state == value)
					return;
				state = value;
				// As on Android, a sheet not laid out yet takes the state without telling the callbacks.
				if (Sheet == null)
					return;
				BottomSheetCallback [] current;
				lock (callbacks)
					current = callbacks.ToArray ();
				float offset = SlideOffset (value);
				foreach (var callback in current)
					callback.OnSlide (Sheet, offset);
				foreach (var callback in current)
					callback.OnStateChanged (Sheet, value);
			}
		}

		// Where the sheet is: 1 expanded, 0 collapsed, -1 hidden; half expanded lies between collapsed and expanded by
		// its top, HalfExpandedRatio of the parent's height (the screen's while the parent has no size) from the bottom.
		float SlideOffset (int sheetState)
		{
			switch (sheetState) {
			case StateExpanded:
				return 1f;
			case StateHidden:
				return -1f;
			case StateHalfExpanded:
				int parent = (Sheet?.Parent as View)?.Height ?? 0;
				if (parent <= 0)
					parent = global::Android.App.DeviceHost.DisplayMetrics.HeightPixels;
				float collapsedTop = parent - Math.Max (PeekHeight, 0);
				float halfExpandedTop = parent * (1 - HalfExpandedRatio);
				float expandedTop = FitToContents ? 0 : ExpandedOffset;
				return collapsedTop <= expandedTop ? 0f : (collapsedTop - halfExpandedTop) / (collapsedTop - expandedTop);
			default:
				return 0f;
			}
		}

		public virtual int PeekHeight { get; set; } = PeekHeightAuto;

		public virtual void SetPeekHeight (int peekHeight, bool animate) => PeekHeight = peekHeight;

		public virtual float HalfExpandedRatio { get; set; } = 0.5f;

		public virtual int ExpandedOffset { get; set; }

		public virtual bool Hideable { get; set; }

		public virtual bool SkipCollapsed { get; set; }

		public virtual bool FitToContents { get; set; } = true;

		public virtual bool Draggable { get; set; } = true;

		public virtual void AddBottomSheetCallback (BottomSheetCallback callback)
		{
			lock (callbacks)
				if (callback != null && !callbacks.Contains (callback))
					callbacks.Add (callback);
		}

		public virtual void RemoveBottomSheetCallback (BottomSheetCallback callback)
		{
			lock (callbacks)
				callbacks.Remove (callback);
		}

		[Register ("com/google/android/material/bottomsheet/BottomSheetBehavior$BottomSheetCallback", DoNotGenerateAcw = true)]
		public abstract partial class BottomSheetCallback : Java.Lang.Object
		{
			protected BottomSheetCallback () { }
			protected BottomSheetCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public abstract void OnSlide (View bottomSheet, float slideOffset);

			public abstract void OnStateChanged (View bottomSheet, int newState);
		}
	}
}
