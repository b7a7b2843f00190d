// Stand-in for the Material Components binding (com.google.android.material.bottomsheet.BottomSheetDialog): a
// dialog whose content sits in a bottom sheet with its own behavior; hiding the sheet (State = StateHidden)
// cancels the dialog, as a swipe down does.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Google.Android.Material.BottomSheet
{
	[Register ("com/google/android/material/bottomsheet/BottomSheetDialog", DoNotGenerateAcw = true)]
	public partial class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
	{
		BottomSheetBehavior behavior;

		public BottomSheetDialog (Context context) : this (context, 0) { }

		public BottomSheetDialog (Context context, int theme)
			: base (context, theme)
		{
		}

		protected BottomSheetDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public BottomSheetBehavior Behavior {
			get {
				if (behavior == null) {
					behavior = new BottomSheetBehavior { Hideable = true, Sheet = Window.DecorView };
					behavior.AddBottomSheetCallback (new HideCallback (this));
				}
				return behavior;
			}
		}

		public bool DismissWithAnimation { get; set; }

		sealed class HideCallback : BottomSheetBehavior.BottomSheetCallback
		{
			readonly BottomSheetDialog dialog;

			public HideCallback (BottomSheetDialog dialog)
			{
				this.dialog = dialog;
			}

			public override void OnSlide (global::Android.Views.View bottomSheet, float slideOffset)
			{
			}

			public override void OnStateChanged (global::Android.Views.View bottomSheet, int newState)
			{
				if (newState == BottomSheetBehavior.StateHidden)
					dialog.Cancel ();
			}
		}
	}
}
