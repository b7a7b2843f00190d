// Stand-in for the AndroidX ConstraintLayout binding (androidx.constraintlayout.widget.ConstraintSet). A set takes
// a copy of the constraints on a layout's children (Clone), changes them (Connect, Clear, CreateHorizontalChain)
// and writes them back to the children's layout parameters (ApplyTo); nothing is laid out.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
	[Register ("androidx/constraintlayout/widget/ConstraintSet", DoNotGenerateAcw = true)]
	public partial class ConstraintSet : Java.Lang.Object
	{
		public const int ParentId = 0;
		public const int Left = 1;
		public const int Right = 2;
		public const int Top = 3;
		public const int Bottom = 4;
		public const int Start = 6;
		public const int End = 7;
		public const int ChainSpread = 0;

		// The constraints of each view by its id, kept as layout parameters.
		readonly Dictionary<int, ConstraintLayout.LayoutParams> constraints = new Dictionary<int, ConstraintLayout.LayoutParams> ();

		public ConstraintSet ()
		{
		}

		protected ConstraintSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void Clone (ConstraintLayout constraintLayout)
		{
			constraints.Clear ();
			for (int i = 0; i < constraintLayout.ChildCount; i++) {
				var child = constraintLayout.GetChildAt (i);
				if (child.Id == View.NoId)
					throw new Java.Lang.RuntimeException ("All children of ConstraintLayout must have ids to use ConstraintSet");
				constraints [child.Id] = child.LayoutParameters == null
					? new ConstraintLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
					: new ConstraintLayout.LayoutParams (child.LayoutParameters);
			}
		}

		public virtual void ApplyTo (ConstraintLayout constraintLayout)
		{
			for (int i = 0; i < constraintLayout.ChildCount; i++) {
				var child = constraintLayout.GetChildAt (i);
				if (!constraints.TryGetValue (child.Id, out var c))
					continue;
				child.LayoutParameters = new ConstraintLayout.LayoutParams (c);
			}
			constraintLayout.RequestLayout ();
		}

		ConstraintLayout.LayoutParams Get (int viewId)
		{
			if (!constraints.TryGetValue (viewId, out var c))
				constraints [viewId] = c = new ConstraintLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			return c;
		}

		public virtual void Connect (int startID, int startSide, int endID, int endSide) => Connect (startID, startSide, endID, endSide, -1);

		// A side holds one anchor: connecting it drops what it was connected to before. A margin of -1 keeps the old one.
		public virtual void Connect (int startID, int startSide, int endID, int endSide, int margin)
		{
			var c = Get (startID);
			const int unset = ConstraintLayout.LayoutParams.Unset;
			switch (startSide) {
			case Left:
				// An end side off this axis, such as Left to Top, clears both anchors here without
				// error, and the other sides behave the same. ConstraintSet in AndroidX throws
				// IllegalArgumentException instead.
				c.LeftToLeft = endSide == Left ? endID : unset;
				c.LeftToRight = endSide == Right ? endID : unset;
				if (margin >= 0) c.LeftMargin = margin;
				break;
			case Right:
				c.RightToLeft = endSide == Left ? endID : unset;
				c.RightToRight = endSide == Right ? endID : unset;
				if (margin >= 0) c.RightMargin = margin;
				break;
			case Top:
				c.TopToTop = endSide == Top ? endID : unset;
				c.TopToBottom = endSide == Bottom ? endID : unset;
				if (margin >= 0) c.TopMargin = margin;
				break;
			case Bottom:
				c.BottomToTop = endSide == Top ? endID : unset;
				c.BottomToBottom = endSide == Bottom ? endID : unset;
				if (margin >= 0) c.BottomMargin = margin;
				break;
			case Start:
				c.StartToStart = endSide == Start ? endID : unset;
				c.StartToEnd = endSide == End ? endID : unset;
				if (margin >= 0) c.MarginStart = margin;
				break;
			case End:
				c.EndToStart = endSide == Start ? endID : unset;
				c.EndToEnd = endSide == End ? endID : unset;
				if (margin >= 0) c.MarginEnd = margin;
				break;
			default:
				throw new Java.Lang.IllegalArgumentException ("Left to " + endSide + " undefined");
			}
		}

		public virtual void Clear (int viewId, int anchor)
		{
			if (!constraints.TryGetValue (viewId, out var c))
				return;
			const int unset = ConstraintLayout.LayoutParams.Unset;
			// Baseline and unknown anchors are passed over silently here. ConstraintSet in
			// AndroidX clears the baseline and throws IllegalArgumentException on an unknown
			// anchor.
			switch (anchor) {
			case Left: c.LeftToLeft = c.LeftToRight = unset; c.LeftMargin = 0; break;
			case Right: c.RightToLeft = c.RightToRight = unset; c.RightMargin = 0; break;
			case Top: c.TopToTop = c.TopToBottom = unset; c.TopMargin = 0; break;
			case Bottom: c.BottomToTop = c.BottomToBottom = unset; c.BottomMargin = 0; break;
			case Start: c.StartToStart = c.StartToEnd = unset; c.MarginStart = 0; break;
			case End: c.EndToStart = c.EndToEnd = unset; c.MarginEnd = 0; break;
			}
		}

		// Links the views one after the other between the two anchors (the style only spreads them out).
		public virtual void CreateHorizontalChain (int leftId, int leftSide, int rightId, int rightSide, int [] chainIds, float [] weights, int style)
		{
			if (chainIds == null || chainIds.Length < 2)
				throw new Java.Lang.IllegalArgumentException ("must have 2 or more widgets in a chain");
			if (weights != null && weights.Length != chainIds.Length)
				throw new Java.Lang.IllegalArgumentException ("must have 2 or more widgets in a chain");
			// Weights are checked for length but never stored, and style is never read.
			// ConstraintSet in AndroidX sets each view's horizontal weight and the first view's
			// chain style.
			Connect (chainIds [0], Left, leftId, leftSide, -1);
			for (int i = 1; i < chainIds.Length; i++) {
				Connect (chainIds [i], Left, chainIds [i - 1], Right, -1);
				Connect (chainIds [i - 1], Right, chainIds [i], Left, -1);
			}
			Connect (chainIds [chainIds.Length - 1], Right, rightId, rightSide, -1);
		}
	}
}
