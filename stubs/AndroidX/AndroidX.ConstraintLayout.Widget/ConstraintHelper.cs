// Stand-in for the AndroidX ConstraintLayout binding (androidx.constraintlayout.widget.ConstraintHelper and
// Group). A helper names sibling views by id (the layout's constraint_referenced_ids, e.g. "title,icon");
// a group passes its visibility on to the views it names, as a constraint layout does before each layout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
	[Register ("androidx/constraintlayout/widget/ConstraintHelper", DoNotGenerateAcw = true)]
	public abstract partial class ConstraintHelper : View
	{
		readonly int [] referencedIds = new int [0];

		protected ConstraintHelper (Context context) : base (context) { }

		protected ConstraintHelper (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			var names = attrs?.GetAttributeValue (null, "constraint_referenced_ids");
			if (!string.IsNullOrEmpty (names))
				referencedIds = names.Split (',')
					.Select (n => DeviceHost.ResourceId (n.Trim ().Replace ("@+id/", "").Replace ("@id/", ""), "id"))
					.Where (id => id != 0)
					.ToArray ();
		}

		protected ConstraintHelper (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected ConstraintHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// The views this helper names, found in the layout it is in.
		protected IEnumerable<View> ReferencedViews (ConstraintLayout container) =>
			referencedIds.Select (id => container.FindViewById (id)).Where (v => v != null && v != this);

		public virtual void UpdatePreLayout (ConstraintLayout container)
		{
		}
	}

	[Register ("androidx/constraintlayout/widget/Group", DoNotGenerateAcw = true)]
	public partial class Group : ConstraintHelper
	{
		public Group (Context context) : base (context) { }
		public Group (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Group (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Group (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override ViewStates Visibility {
			get => base.Visibility;
			set {
				base.Visibility = value;
				if (Parent is ConstraintLayout layout)
					UpdatePreLayout (layout);
			}
		}

		public override void UpdatePreLayout (ConstraintLayout container)
		{
			foreach (var view in ReferencedViews (container))
				view.Visibility = Visibility;
		}
	}
}
